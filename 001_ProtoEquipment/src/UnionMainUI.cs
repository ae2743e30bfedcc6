/*
 * Shows the guild main screen from a guild detail message: header labels, a grid of function
 * slots, and buttons that each send one guild request. OnStart and RefreshUI copy name, camp,
 * level and member counts into UnionModule and set button visibility from the player's position;
 * showFunction and showAll then draw slots and header. Each slot is a child of functionObj named
 * by its pitId. A click resolves the slot's item and sends request 1711, either at once or after a
 * confirm dialog. OnOpenComplete opens a chat-system UI and a background particle effect, and
 * OnStop closes both. Widget fields come from OnPostWidgetAssemble, which must run before OnStart
 * uses them.
 */
using System;
using ProtoGuild;
using Albenor.Commons.Network;
using UnityEngine;

//公会界面
public class UnionMainUI : ASteinUIBase
{
	/// <summary>
	/// Object the background particle effect is attached to.
	/// </summary>
	private GameObject mMoon;
	/// <summary>
	/// Created on the first open and reused on later opens until OnStop terminates it and clears
	/// the field.
	/// </summary>
	private ParticleEffectProxy mBGEffect;

	private CommonCurrencyHelper currencyHelper;

	private UILabel unionName;
	private UISprite unionCamp;
	private UILabel unionLevel;
	private UILabel unionBattle;
	private UILabel unionGroup;
	private UILabel memberNum;
	private UILabel unionDes;
	private UILabel messageNum;
	private UISprite unionIcon;
	private GameObject functionObj;

	private GameObject conveneBtn;
	private GameObject applyRightBtn;
	private GameObject mAutoAgreeBtn;
	private GameObject mAutoAgreeBtnCheck;

	private UILabel m_unionliveness;
	private GameObject m_livenessHelp;
	/// <summary>
	/// Current guild detail; replaced as a whole by OnStart and RefreshUI, and read by every draw
	/// and by the people-change event.
	/// </summary>
	private C1700_GuildDetailRespMessage notify = new C1700_GuildDetailRespMessage();
	private int mShopId = 0;
	/// <summary>
	/// Id of the function waiting on its confirm dialog; SendEnterMsg sends this value, so only the
	/// most recent clicked confirm is kept.
	/// </summary>
	private int mFunctionID = 0;

	private int roleLevel = RoleCharacter.GetInstance ().RolePlayer.Level;
	/// <summary>
	/// Click handler for the liveness help widget; opens the help UI with a titled HelpData.
	/// </summary>
	private void LICENESS(GameObject go)
	{
		HelpData data = new HelpData();
		data.setTitle ( ManualLangCommon.GetString(319));
		SteinModuleManager.GetInstance ().OpenUI (XBModuleDefine.DefineHelp.MODULE_ID,0,data);

	}
	public override void OnStart(object param = null)
	{
		this.notify = param as C1700_GuildDetailRespMessage;

		// Shares the guild's name, camp, level and member counts through UnionModule, where other
		// guild screens can read them.
		UnionModule mod = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineUnion.MODULE_ID) as UnionModule;
		mod.unionName = this.notify.name;
		mod.unionCamp = this.notify.campId;
		mod.unionLevel = this.notify.level;
		mod.curPeople = this.notify.curPeople;
		mod.maxPeople = this.notify.maxPeople;

		mShopId = notify.shopId;
		// The convene, apply-rights and auto-agree buttons each appear only if UnionInfoManager
		// allows that action for myPositionId; the auto-agree check mark mirrors notify.autoJoin.
		this.conveneBtn.SetActive(UnionInfoManager.GetInstance().IsSummonMember(notify.myPositionId));
		this.applyRightBtn.SetActive(UnionInfoManager.GetInstance().IsCond(notify.myPositionId));
		mAutoAgreeBtn.SetActive(UnionInfoManager.GetInstance().IsAutoAgree(notify.myPositionId));
		mAutoAgreeBtnCheck.gameObject.SetActive(notify.autoJoin);
	}

	public override UIAnimatorType OpenAnim { get { return UIAnimatorType.Fade; } }

    public delegate void UnionPeopleChangeDele(int curNum,int maxNum);
    public event  UnionPeopleChangeDele peopleChangeEvent;
    /// <summary>
    /// Sends the current and maximum member counts to subscribers. showAll calls it, so subscribers
    /// are updated on every full redraw.
    /// </summary>
    public void InvokePeopleChange()
    {
        if(peopleChangeEvent !=null)
        {
          peopleChangeEvent(notify.curPeople,notify.maxPeople);        
        }
    }
	public override void OnOpenBegin()
	{

	}

	/// <summary>
	/// UI打开动画播放完毕
	/// </summary>
	public override void OnOpenComplete()
	{
		base.OnOpenComplete ();
		currencyHelper.Init ();
		//打开活力次数界面
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID,7,this);
		showFunction ();
		showAll ();
		// The proxy is built only once; each open re-attaches it to the panel, resets scale to 1
		// and plays the effect again.
		if (mBGEffect == null) 
		{
			mBGEffect = new ParticleEffectProxy(mMoon);
		}
		mBGEffect.SetAttachToPanel(true);
		mBGEffect.SetScale(1);
		mBGEffect.Play("23317", false);
	}

	/// <summary>
	/// Unlike OnStart, this leaves mShopId and the auto-agree button and check mark unchanged. It
	/// also forwards the new detail to the guild info UI through CallModule operation 2 when that
	/// UI is open.
	/// </summary>
	public  void RefreshUI(object param)
	{
		this.notify = param as C1700_GuildDetailRespMessage;

		UnionModule mod = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineUnion.MODULE_ID) as UnionModule;
		mod.unionName = this.notify.name;
		mod.unionCamp = this.notify.campId;
		mod.unionLevel = this.notify.level;
		mod.curPeople = this.notify.curPeople;
		mod.maxPeople = this.notify.maxPeople;
		this.conveneBtn.SetActive(UnionInfoManager.GetInstance().IsSummonMember(notify.myPositionId));
		this.applyRightBtn.SetActive(UnionInfoManager.GetInstance().IsCond(notify.myPositionId));
		showFunction ();
		showAll ();

		if(SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID,XBModuleDefine.DefineUnion.UI_UNION_INFO))
		{
			SteinModuleManager.GetInstance ().CallModule (XBModuleDefine.DefineUnion.MODULE_ID, 2,notify);
		}
	}
	public void peoplePlus1(object param)
	{
		// The parameter must be a decimal integer string. Only the member label changes;
		// peopleChangeEvent is not raised.
		this.notify.curPeople = int.Parse (param as string);
		this.memberNum.text= ManualLangCommon.GetString (700008) + "  " + notify.curPeople + "/" + notify.maxPeople;
	}
	private void showFunction()
	{
        // Every slot is first reset to the Closed look with no red point, so slots with no
        // matching item stay closed.
        foreach (Transform go in functionObj.transform)
        {
            var opend = go.Find("Opend").gameObject;
            var levelClosed = go.Find("LevelClosed").gameObject;
            var closed = go.Find("Closed").gameObject;
            var point = go.Find("Point").gameObject;
            NGUITools.SetActive(opend, false);
            NGUITools.SetActive(levelClosed, false);
            NGUITools.SetActive(closed, true);
            NGUITools.SetActive(point, false);
        }

		for (int i = 0; i < notify.functionItems.Count; i++) {

            //空项跳过
            if (notify.functionItems[i].pitId < 0)
            {
                continue;
            }
            // A slot is found by the child named after pitId; for example, pitId 3 uses child "3".
            GameObject ob = functionObj.transform.Find(notify.functionItems[i].pitId.ToString()).gameObject;
			GameObject opend = ob.transform.Find("Opend").gameObject;
			GameObject levelClosed = ob.transform.Find("LevelClosed").gameObject;
			GameObject closed = ob.transform.Find("Closed").gameObject;
			GameObject point = ob.transform.Find("Point").gameObject;
			// Only slots listed in functionItems get a click handler.
			UIEventListener.Get(ob).onClick = clickFunction;
			if (notify.functionItems[i].open) {
				NGUITools.SetActive (opend, true);
				NGUITools.SetActive (levelClosed, false);
				NGUITools.SetActive (closed, false);
                // On an open slot, function id 1 shows the red point for guild applications and id
                // 2 the red point for guild functions; other ids never show one here.
                if ((notify.functionItems[i].id == 1 && RedPointSystem.GetInstance().IsNormalHavePoint((int)RedPointNormalType.RedPointTypeGuildApply)) ||
                    (notify.functionItems[i].id == 2 && RedPointSystem.GetInstance().IsNormalHavePoint((int)RedPointNormalType.RedPointTypeGuildFunc)))
                        NGUITools.SetActive (point, true);
				else
					NGUITools.SetActive (point, false);
				
				UILabel label = opend.transform.Find ("Label").GetComponent<UILabel> ();
				label.text = notify.functionItems[i].name;
			 
			} else {
				// A slot that is not open shows its name and the tips text in the level-locked
				// look.
				UILabel levelname = levelClosed.transform.Find ("functionName").GetComponent<UILabel> ();
				levelname.text = notify.functionItems[i].name;
				NGUITools.SetActive (opend, false);
				NGUITools.SetActive (levelClosed, true);
				NGUITools.SetActive (closed, false);
				NGUITools.SetActive (point, false);
				UILabel openLevel = levelClosed.transform.Find ("openLevel").GetComponent<UILabel> ();
				openLevel.text = notify.functionItems[i].tips;
			}
		}
	}
	public void RefreshDonateRed(object param)
	{
		ProtoGuild.C1709_GuildDonatePanelRespMessage p = param as ProtoGuild.C1709_GuildDonatePanelRespMessage;
		// The red point on slot "6" shows while at least one use remains. For example, maxUsed 5
		// with todayUsed 3 gives 2, so it is shown; 5 with 5 gives 0, so it is hidden.
		int remain =  p.maxUsed-p.todayUsed;

		GameObject ob = functionObj.transform.Find("6").gameObject;
		GameObject opend = ob.transform.Find("Point").gameObject;
		NGUITools.SetActive (opend, remain >= 1);

	}
	private void clickFunction(GameObject go)
	{
        // The slot's GameObject name is its pitId, and the item is looked up by that value; a
        // click with no matching item does nothing.
        int id = Convert.ToInt32(go.name);
        ProtoGuild.GuildFunctionItem item = null;
        for(int i = 0;i<notify.functionItems.Count;i++)
        {
            if(notify.functionItems[i].pitId == id)
            {
                item = notify.functionItems[i];
                break;
            }
        }
        if(item == null)
        {
            return;
        }
        //空项不能点击
        if (item.pitId < 0)
        {
            AlertHelper.Text(ManualLangCommon.GetString(700028), 3f);
            return;
        }

		if (item.id == 2) 
		{
			// The guild function red point is cleared on click, before the request is sent.
			RedPointSystem.GetInstance().OnRedPointNomrmalChange((int)RedPointNormalType.RedPointTypeGuildFunc, false, null);
		}

		// An empty confirm text sends request 1711 at once. Otherwise the id is stored and
		// SendEnterMsg runs only if the player accepts the dialog.
		if (string.IsNullOrEmpty (item.confirm)) {
			C1711_GuildFunctionReqMessage msg = new C1711_GuildFunctionReqMessage ();
			msg.id = item.id;

			Notification req = GameServerHelper.GetInstance ().GetMessage (1711);
			req.SetData (msg);
			GameServerHelper.GetInstance ().SendMessage (req);
		} else {
			mFunctionID = item.id;
			AlertHelper.openAlert (ManualLangCommon.GetString(60110), item.confirm, ManualLangCommon.GetString(12004), new AlertDelegate (SendEnterMsg), ManualLangCommon.GetString(12005), null);

		}
	}


	private void SendEnterMsg(System.Object data)
	{
		C1711_GuildFunctionReqMessage msg = new C1711_GuildFunctionReqMessage ();
		msg.id = mFunctionID;

		Notification req = GameServerHelper.GetInstance ().GetMessage (1711);
		req.SetData (msg);
		GameServerHelper.GetInstance ().SendMessage (req);
	}
	private void showAll()
	{	
		// Rewrites every header label from notify, always hides the message count, and finally
		// raises the people-change event.
		this.unionName.text = notify.name + " " + ManualLangCommon.GetString (700026);
		this.unionLevel.text = String.Format(ManualLangCommon.GetString (24401), notify.level) ;
		this.unionCamp.spriteName =CommonTools.GetCampIcon(notify.campId);
		this.unionBattle.text = notify.battleScore.ToString();
		// Concatenating with an empty string turns qqGroup into label text.
		this.unionGroup.text = notify.qqGroup + "";
		this.unionIcon.spriteName = notify.iconId;
		this.memberNum.text =ManualLangCommon.GetString (700008) +"  " + notify.curPeople + "/" + notify.maxPeople;
		this.unionDes.text = notify.info;

		NGUITools.SetActive(messageNum.gameObject, false);
		InvokePeopleChange ();
      
	}



    #region UI Specified

    public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		// Fields are matched by widget GameObject name; a widget that is not found leaves its
		// field null.
		switch (widget.widgetGo.name) 
		{
		case "unionliveness":
			{
				m_unionliveness = (widget as SUILableWidget).lable;
			}
			break;
		case"livenessHelp":
			{
				 m_livenessHelp = widget.widgetGo;
				UIEventListener.Get(m_livenessHelp).onClick = LICENESS;
				
			}
			break;
		case "Moon":
			{
				this.mMoon = widget.widgetGo;
			}
			break;
		case "unionName":
			{
				unionName = (widget as SUILableWidget).lable;
			}
			break;
		case "unionCamp":
			{
				unionCamp = widget.widgetGo.GetComponent<UISprite> ();
			}
			break;
		case "unionLevel":
			{
				unionLevel = (widget as SUILableWidget).lable;
			}
			break;
		case "unionBattle":
			{
				unionBattle = (widget as SUILableWidget).lable;
			}
			break;
		case "unionGroup":
			{
				unionGroup = (widget as SUILableWidget).lable;
			}
			break;
		case "memberNum":
			{
				memberNum = (widget as SUILableWidget).lable;
			}
			break;
		case "unionDes":
			{
				unionDes = (widget as SUILableWidget).lable;
			}
			break;
        case "messageNum":
            {
                messageNum = (widget as SUILableWidget).lable;
            }
            break;
		case "money_component":
			{
				// A new currency helper component is added each time this widget is assembled;
				// OnOpenComplete initialises it.
				currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
			}
			break;
		case "FunctionList":
			{
				functionObj = widget.widgetGo;
			}
			break;
		case "union_icon":
			{
				unionIcon = widget.widgetGo.GetComponent<UISprite>();
			}
			break;
		case "ConveneBtn":
			this.conveneBtn = widget.widgetGo;
			break;
		case "ApplyRightsBtn":
			this.applyRightBtn = widget.widgetGo;
			break;
		case "AutoAgree":
			this.mAutoAgreeBtn = widget.widgetGo;
			// The "Activation" child is the check mark that OnClickAutoAgree and RefreshAutoAgree
			// toggle.
			this.mAutoAgreeBtnCheck = widget.widgetGo.transform.Find("Activation").gameObject;
			break;
		}
	}

	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
	}
	#endregion
	#region property
	public override string DefaultLayer
	{
		get
		{
			return "main";
		}
	}

	public override string Displayer
	{
		get
		{
			return "Main";
		}
	}

	public override bool FullScreen
	{
		get
		{
			return true;
		}
	}
	#endregion


	public override void OnStop(object param = null)
	{
		// Undoes OnOpenComplete: it closes the UI opened there and terminates the effect, so the
		// next open builds a new proxy.
		SteinModuleManager.GetInstance ().CloseUI (XBModuleDefine.DefineChatSystem.MODULE_ID, 7);

		if (mBGEffect != null) 
		{
			mBGEffect.Terminate();
			mBGEffect = null;
		}
	}

	public void OnCloseClick()
    {
        SelfClose();
    }

    public void OnViewClick()//查看公会
    {
		base.Module.OpenUI (XBModuleDefine.DefineUnion.UI_UNION_INFO,notify);
    }

    public void OnUnionListClick()//公会列表
    {
		//msg
		C1701_GuildListReqMessage msg = new C1701_GuildListReqMessage();
		// Always requests the first page of the guild list.
		msg.pageIndex = 1;

		Notification req = GameServerHelper.GetInstance ().GetMessage (1701);
		req.SetData (msg);
		GameServerHelper.GetInstance().SendMessage(req);
    }
    public void OnMemberListClick()//成员列表
    {
		//send msg
		C1704_GuildMembersReqMessage msg = new C1704_GuildMembersReqMessage();

		Notification req = GameServerHelper.GetInstance ().GetMessage (1704);
		req.SetData (msg);
		
		GameServerHelper.GetInstance().SendMessage(req);

    }
	public void OnEnterAreaClick()
	{
		// Asks for confirmation first; request 1720 is sent only from the accept callback.
		AlertHelper.openAlert(ManualLangCommon.GetString(1000670), ManualLangCommon.GetString(1000671), ManualLangCommon.GetString(12004), new AlertDelegate(EnterAreaClick), ManualLangCommon.GetString(12005), null);

	}
	//是否进入公会マップ
	private void EnterAreaClick(System.Object data)
	{

		C1720_GuildEnterLandReqMessage msg = new C1720_GuildEnterLandReqMessage();

		Notification req = GameServerHelper.GetInstance ().GetMessage (1720);
		req.SetData (msg);
		GameServerHelper.GetInstance ().SendMessage (req);

	}
    //召唤
    public void OnConveneClick()
    {
        //msg
        var msg = new C1725_GuildSummonMembersReqMessage();

		Notification req = GameServerHelper.GetInstance ().GetMessage (1725);
		req.SetData (msg);
		GameServerHelper.GetInstance().SendMessage(req);
    }

	//公会留言
	public void OnMessageClick()
	{
		base.Module.OpenUI (XBModuleDefine.DefineUnion.UI_UNION_MESSAGE);
		//发送公会留言消息
		C1715_GuildMessagePanelReqMessage msg = new C1715_GuildMessagePanelReqMessage();

		Notification req = GameServerHelper.GetInstance ().GetMessage (1715);
		req.SetData (msg);
		GameServerHelper.GetInstance().SendMessage(req);
	}

    //申请权限
    public void OnApplyRightsClick()
    {
        C1726_GuildCondReqMessage msg = new C1726_GuildCondReqMessage();

        Notification req = GameServerHelper.GetInstance().GetMessage(1726);
        req.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(req);
    }

    public void OnClickAutoAgree()
	{
		// Flips the check mark locally before sending, and sends the new state (!ret) to the
		// server.
		bool ret = mAutoAgreeBtnCheck.activeSelf;
		mAutoAgreeBtnCheck.SetActive (!ret);

		C1699_GuildAutoJoinUpdateReqMessage msg = new C1699_GuildAutoJoinUpdateReqMessage();
		msg.open = !ret;

		Notification req = GameServerHelper.GetInstance().GetMessage(1699);
		req.SetData(msg);
		GameServerHelper.GetInstance().SendMessage(req);
	}

	public void RefreshAutoAgree(bool isOpen)
	{
		// The check mark exists only after the AutoAgree widget has been assembled; before that, a
		// refresh is ignored.
		if (this.mAutoAgreeBtnCheck == null)
		{
			return;
		}

		mAutoAgreeBtnCheck.SetActive (isOpen);
	}
}
