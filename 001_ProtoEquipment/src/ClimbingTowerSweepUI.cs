/*
 * Runs the sweep countdown for a normal tower, one layer at a time. OnStart reads the sweep
 * response and calls StartSweep with the first layer. StartSweep redraws the list of cleared
 * layers, places the timer label and starts a countdown. When the countdown reaches its ceiling,
 * RefreshTimeout moves to the next layer and calls StartSweep again. Once the layer passes
 * endLayer, the timer stops and only the collect button is left. Both reward buttons send message
 * 264 and close the window; the closing button also closes the main and new tower UIs.
 */
using UnityEngine;
using Albenor.Commons.Network;
using ProtoClimb;
/// <summary>
/// 普通爬塔 扫荡界面
/// </summary>
public class ClimbingTowerSweepUI : ASteinUIBase 
{
    private UILabel mGate;
    private UILabel mTime;
    private UILabel mFree;
    private UISprite mPriceIcon;
    private UILabel mPrice;
    private SteinTimer mTimeout;
    private GameObject mOneKeyBtn;
    private GameObject mGetBtn;
    private GameObject mCloseBtn;

    private ProtoClimb.C0263_ClimbSweepRespMessage mMsg0263;
    /// <summary>
    /// The layer being swept now, set by StartSweep and read by each timer tick.
    /// </summary>
    private int mLayer;
    #region ISteinUI 接口

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Gate":
                mGate = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Time":
                mTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Free":
                mFree = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "icon_Sprite":
                mPriceIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "tip_Label":
                mPrice = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "OneKeyBtn":
                mOneKeyBtn = widget.widgetGo;
                break;
            case "GetBtn":
                mGetBtn = widget.widgetGo;
                break;
            case "Close":
                mCloseBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickClose;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnStart(object param = null)
    {
         mMsg0263 = param as ProtoClimb.C0263_ClimbSweepRespMessage;
         mFree.gameObject.SetActive(false);
         mPriceIcon.spriteName = CommonTools.GetTokenTypeSmallIcon(mMsg0263.moneyType);
         mPrice.text = mMsg0263.money.ToString();

         // A beginLayer at or past endLayer with no time left is moved one further so StartSweep shows
         // the finished state at once; for example, begin 10 and end 10 becomes 11.
         if (mMsg0263.beginLayer >= mMsg0263.endLayer && mMsg0263.remainTime <= 0)
            {
                mMsg0263.beginLayer++;
            }
         // A sweep that is already under way resumes with its remaining time; otherwise the first
         // layer gets the full per-layer time.
         StartSweep(mMsg0263.beginLayer, mMsg0263.remainTime > 0 ? mMsg0263.remainTime : mMsg0263.time);
    }

	public override void OnOpenBegin()
    {
        
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
		 
    }

    public override void OnStop(object param)
    {
         // Stopping and dropping the timer keeps ticks from reaching a closed window, and a
         // reopened window creates a new one.
         if (mTimeout != null)
         {
             mTimeout.StopTimer();

         }
         mTimeout = null;
    }
    #endregion 
    #region UI触发

    public void OnClickOneKey()
    {
        ProtoClimb.C0264_ClimbSweepRewardReqMessage body264 = new ProtoClimb.C0264_ClimbSweepRewardReqMessage();
        body264.id = mMsg0263.id;
        // Type 1 here and type 0 in OnClickGet are the only difference between the two reward
        // requests.
        body264.type = 1;
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(264);
        notification.SetData(body264);
        GameServerHelper.GetInstance().SendMessage(notification);

        SelfClose(null);
    }

    public void OnClickGet()
    {
        ProtoClimb.C0264_ClimbSweepRewardReqMessage body264 = new ProtoClimb.C0264_ClimbSweepRewardReqMessage();
        body264.id = mMsg0263.id;
        body264.type = 0;
        Albenor.Commons.Network.Notification notification = GameServerHelper.GetInstance().GetMessage(264);
        notification.SetData(body264);
        GameServerHelper.GetInstance().SendMessage(notification);

        SelfClose(null);
    }

    public void OnClickClose(GameObject go)
    {
        SelfClose(null);

        // Closing the sweep also closes both tower UIs, whichever of them is open.
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineClimbingTower.MODULE_ID, XBModuleDefine.DefineClimbingTower.UI_MAIN,  null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineClimbingTower.MODULE_ID, XBModuleDefine.DefineClimbingTower.UI_NEW, null);
    }
    #endregion


    /// <summary>
    /// 计时器触发机制
    /// </summary>
    public void RefreshTimeout(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.DotChanged)
        {
            // Ticks show the current layer and the whole seconds left.
            int time = (int)mTimeout.LeftTime;
            mTime.text = string.Format(ManualLangCommon.GetString("SC0800_6"), mLayer, time);
        }
        else if (eventType == SteinTimerEvent.Ceiling)
        {
            // Each later layer starts with the full per-layer time, not the remaining time.
            mMsg0263.beginLayer++;
            this.StartSweep(mMsg0263.beginLayer, mMsg0263.time);
        }
    }

    /// <summary>
    /// 扫荡开始
    /// </summary>
    /// <param name="layer">当前层数</param>
    /// <param name="cd">时间</param>
    private void StartSweep(int layer, int cd)
    {
        mLayer = layer;
        
        string tmp = string.Empty;
        // The list shows at most the last six cleared layers, begin+1 through layer-1. For layer
        // 10, begin is 3 and the rows are layers 4 to 9; for layer 3, the rows are layers 1 and 2.
        int begin = layer > 7 ? layer - 6 - 1 : 0;
        for (int i = begin; i < layer - 1; i++)
        {
            tmp += string.Format(ManualLangCommon.GetString("SC0800_5"), i + 1);
            if (i < layer - 1 - 1)
            {
                tmp += "\n";
            }
        }

        // Below layer 8, blank newlines pad the list to a fixed height: layer 3 gets 4 blanks and
        // layer 1 gets 6.
        int blank = layer > 7 ? 0 : 6 - layer + 1;
        for (int i = 0; i < blank; i++)
        {
            tmp += "\n";
        }

        mGate.text = tmp;
        // Past endLayer the sweep is done: the finished text is shown, the timer stops, and the
        // return skips starting a new one.
        if (layer > mMsg0263.endLayer)
        {
            mTime.text = ManualLangCommon.GetString("SC0800_3");
            // The label sits 35 units higher for each blank line, so it stays just under the last
            // row: blank 4 gives y 20, and blank 0 gives y -120.
            mTime.transform.localPosition = new Vector3(0, -120 + blank * 35, 0);
            if (mTimeout != null)
            {
                mTimeout.StopTimer();
            }

            mOneKeyBtn.SetActive(false);
            mGetBtn.SetActive(true);
            return;

            
        }
        else
        {
            // Later layers slide the label into place over 0.3 seconds, while the first layer
            // places it directly.
            if (layer > 1)
            {
                mTime.text = string.Format(ManualLangCommon.GetString("SC0800_6"), mLayer, cd);
               TweenPosition.Begin(mTime.gameObject, 0.3f, new Vector3(0, -120 + blank * 35, 0));
            }
            else
            {
                mTime.text = string.Format(ManualLangCommon.GetString("SC0800_6"), mLayer, cd);
                mTime.transform.localPosition = new Vector3(0, -120 + blank * 35, 0);
            }
            
        }

        mOneKeyBtn.SetActive(true);
        mGetBtn.SetActive(false);
		
		// One timer is created per open window and reused for every layer, so RefreshTimeout is
		// subscribed only once.
		if (mTimeout == null)
        {
            mTimeout = SteinTimer.GenerateCountDownTimer();
            mTimeout.OnSteinTimerEvent += RefreshTimeout;
        }

        
        mTimeout.StartTimer(cd, 1f);
        
    }
}
