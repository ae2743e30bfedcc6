/*
 * Full-screen battlefield lobby panel. OnStart hides other UI and keeps the C0791 panel message.
 * OnOpenComplete uses that message to set the match state, the honor labels and the reward grid.
 * The buttons send shop, description, apply or cancel requests to the game server.
 * BattleFieldModule calls SetMatch when matching starts or is cancelled, and RefreshEnterSuccess
 * when entry is announced. SetMatch drives an elapsed-time label, and RefreshEnterSuccess drives a
 * countdown label. OnStop shows the hidden UI again and releases both timers and the button
 * effect.
 */
using UnityEngine;
using Albenor.Commons.Network;

using ProtoBattlefield;
using ProtoApply;


public class BattleFieldMainUI : ASteinUIBase
{    
	private UILabel mMatchLabel;
	private UILabel mHonor1;
	private UILabel mHonor2;
	private UILabel mTimeLabel;
	private UILabel mMatchSuccess;
	private UIButton mMatchBtn;
	private UIButton mHelpBtn;
	private ParticleEffectProxy mMatchEffect;
	/// <summary>
	/// Decides whether OnClickMatch sends a cancel request (141) or an apply request (140).
	/// </summary>
	private bool mIsMatch;
	private SteinTimer mMatchTimer;
	/// <summary>
	/// Seconds of waiting shown in mTimeLabel. It starts from mMsg0791.time and grows by one per
	/// timer tick.
	/// </summary>
	private int mMatchTime;
	private SteinTimer mEnterTimer;
	private ContainerWidget mGoodsContain;
	/// <summary>
	/// Panel data stored by OnStart and read by OnOpenComplete, SetMatch and the click handlers.
	/// </summary>
	private C0791_BattlefieldPanelRespMessage mMsg0791;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "MATCH_LABEL":
                mMatchLabel = (widget as SUILableWidget).lable;
                break;
            case "TIMER_LABEL":
                mTimeLabel = (widget as SUILableWidget).lable;
                break;
            case "MATCH_SUCCESS":
            	mMatchSuccess = (widget as SUILableWidget).lable;
            	break;
            case "HONOR_VALUE":
                mHonor1 = (widget as SUILableWidget).lable;
                break;
            case "HONOR_VALUE2":
                mHonor2 = (widget as SUILableWidget).lable;
                break;
            case "BTN_MATCH":
                mMatchBtn = (widget as SUIButtonWidget).button;
                break;
            case "HelpBtn":
                mHelpBtn = (widget as SUIButtonWidget).button;
                break;
            case "GoodsContain":
                mGoodsContain = widget as ContainerWidget;
                break;
        }
    }

    /// <summary>
    /// 缺省UI层
    /// </summary>
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }
    
    public override bool FullScreen
    {
    	get { return true; }
    }

    public override void OnStart(object param = null)
    {
    	// Hides other UI while this full-screen panel is up; OnStop shows it again.
    	CommonTools.ShowOrHideUI(false);
        
        // A null param keeps the message from an earlier open.
        if (param != null) {
        	mMsg0791 = param as C0791_BattlefieldPanelRespMessage;
        }
        
		// The effect is attached to the match button; OnClickMatch plays it and OnStop terminates
		// it.
		mMatchEffect = new ParticleEffectProxy(mMatchBtn.gameObject);
		mMatchEffect.SetScale(1f);
    }

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.SpeedToRight; }
    }
    public override void OnOpenBegin()
    {
    }
    
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        
		// A positive time in the message means matching is already running, so the timer resumes
		// when the panel opens.
		SetMatch(mMsg0791.time > 0);
		
        mHonor1.text = ManualLangCommon.GetString(450013) + "  " + mMsg0791.totalHonor.ToString();
        mHonor2.text = ManualLangCommon.GetString(450012) + string.Empty + mMsg0791.dayHonor.ToString();
		
		// With no items the method returns here, so the grid is not refilled and GuideEvent is not
		// reached.
		var itemCellList = CommonTools.GetItemCell(mMsg0791.items, true);
		if (itemCellList.Count <= 0) {
			return;
		}
		mGoodsContain.SetContents(itemCellList.ToArray());
		mGoodsContain.container.Reposition();
		
		GuideEvent();
    }
    
    private void GuideEvent()
    {
    	// When the guide manager reports the entry for 2046 and 2 as open, the match button is
    	// registered with OnClickMatch as its guided action.
    	if (PlayerGuideManager.GetInstance().GuideIsOpen(2046, 2)) {
    		PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mMatchBtn.gameObject, OnClickMatch, 2046, 2);
    	}
    }
    
    public void TryGuideEventMatch()
    {
    }
 
    public override void OnStop(object param = null)
    {
    	CommonTools.ShowOrHideUI(true);
    	
    	// Handlers are removed before each timer stops so the released timers no longer call this
    	// panel. The fields are cleared so a later open builds fresh timers and a fresh effect.
    	if (mMatchTimer != null) {
    		mMatchTimer.OnSteinTimerEvent -= refreshMatchTimer;
    		mMatchTimer.StopTimer();
    		mMatchTimer = null;
    	}
    	if (mEnterTimer != null) {
			mEnterTimer.OnSteinTimerEvent -= RefreshEnterTimer;
    		mEnterTimer.StopTimer();
    		mEnterTimer = null;
    	}
    	
    	if (mMatchEffect != null) {
    		mMatchEffect.Stop();
    		mMatchEffect.Terminate();
    		mMatchEffect = null;
    	}
    }
    
    protected override void ManualAssembleUI()
    {
    	base.ManualAssembleUI();
    	
    	// The goods prefab gets a BattleFieldGoods component so mGoodsContain builds each reward
    	// cell with it.
    	GameObject gameObject = base.Module.LoadGameObject("GOODS_ITEM");
    	BattleFieldGoods prefab = SteinGeneralUtils.EnsureComponent<BattleFieldGoods>(gameObject);
    	
    	mGoodsContain.SetPrefab(prefab);
    }
    
    public void OnClickClose()
    {
    	SelfClose();
    }
    
    public void OnClickShop()
    {
    	CommonTools.SendShopReq(mMsg0791.shopId);
    }
    
    public void OnClickHelp()
    {
    	C0792_BattlefieldDescReqMessage tmpMsg = new C0792_BattlefieldDescReqMessage();
    	tmpMsg.activityId = mMsg0791.activityId;
    	Notification msg = GameServerHelper.GetInstance().GetMessage(792);
        msg.SetData<C0792_BattlefieldDescReqMessage>(tmpMsg);
        GameServerHelper.GetInstance().SendMessage(msg);
    }
    
    public void OnClickMatch()
    {
    	// mIsMatch is not changed here; SetMatch updates it when the module forwards MATCH_SUCCESS
    	// or MATCH_CANCEL. Both requests carry type 5.
    	if (mIsMatch) {
    		C0141_ApplyCancelReqMessage tmpMsg = new C0141_ApplyCancelReqMessage();
    		tmpMsg.type = 5;
    		Notification msg = GameServerHelper.GetInstance().GetMessage(141);
        	msg.SetData<C0141_ApplyCancelReqMessage>(tmpMsg);
        	GameServerHelper.GetInstance().SendMessage(msg);
    	} else {
    		C0140_ApplyReqMessage tmpMsg = new C0140_ApplyReqMessage();
    		tmpMsg.type = 5;
    		Notification msg = GameServerHelper.GetInstance().GetMessage(140);
        	msg.SetData<C0140_ApplyReqMessage>(tmpMsg);
        	GameServerHelper.GetInstance().SendMessage(msg);
    	}
    	
    	// The effect plays on every click, whether the click applies or cancels.
    	mMatchEffect.Play(23264.ToString());
    }
    
    public void SetMatch(bool isMatch)
    {
    	mIsMatch = isMatch;
    	mMatchLabel.text = ManualLangCommon.GetString(isMatch ? 390001 : 390002);
    	NGUITools.SetActive(mMatchLabel.gameObject, true);
    	NGUITools.SetActive(mMatchBtn.gameObject, true);
    	mMatchSuccess.text = string.Empty;
    	NGUITools.SetActive(mTimeLabel.gameObject, isMatch);
    	
    	// This timer only supplies ticks; the shown time comes from mMatchTime. For example, a
    	// message time of 30 shows 31 after the first tick.
    	if (mIsMatch) {
    		mMatchTimer = SteinTimer.GenerateCountDownTimer();
			mMatchTimer.OnSteinTimerEvent += new TimerEvent(refreshMatchTimer);
			mMatchTimer.StartTimer(60000f, 1f);
			mMatchTime = mMsg0791.time;
    	} else {
    		if (mMatchTimer != null) {
    			mMatchTimer.StopTimer();
    		}
    		// mMsg0791.time is cleared as well, so reopening without a new message starts in the
    		// unmatched state.
    		mMatchTime = 0;
    		mMsg0791.time = 0;
    	}
    }
    
    public void refreshMatchTimer(SteinTimerEvent eventType ,float[] paramArray)
	{
		if (eventType != SteinTimerEvent.UpdateTime) {
			return;
		}
		
		// Counts up: each UpdateTime event adds one second to the waiting time.
		mMatchTime ++;
		mTimeLabel.text = ManualLangCommon.GetString(269) + StringUtils.GetTimeStr(mMatchTime, false, false, true, true);
	}
    
    public void RefreshEnterSuccess(object param)
    {
    	if (param == null) {
    		return;
    	}
    	
    	C0793_BattlefieldEnterNotifyMessage msg = param as C0793_BattlefieldEnterNotifyMessage;
    	
    	int leftTime = msg.time;
    	
		// Hiding the match button blocks further apply or cancel clicks once entry is announced.
		NGUITools.SetActive(mMatchBtn.gameObject, false);
		
		mMatchSuccess.text = string.Format(ManualLangCommon.GetString(14013), leftTime);
		
		if (mEnterTimer != null) {
    		mEnterTimer.StopTimer();
    	}
		
		mEnterTimer = SteinTimer.GenerateCountDownTimer();
		mEnterTimer.OnSteinTimerEvent += new TimerEvent(RefreshEnterTimer);
		mEnterTimer.StartTimer((float)leftTime, 1f);
    }
    
    public void RefreshEnterTimer(SteinTimerEvent eventType ,float[] paramArray)
	{
		if (eventType != SteinTimerEvent.UpdateTime) {
			return;
		}
		
		// Cut to whole seconds; from 0 downward the label shows string 320.
		int leftTime = (int)mEnterTimer.LeftTime;
		
		if (leftTime > 0) {
			mMatchSuccess.text = string.Format(ManualLangCommon.GetString(14013), leftTime);
		} else {
			mMatchSuccess.text = ManualLangCommon.GetString(320);
		}
	}
}
