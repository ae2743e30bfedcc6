/*
 * Background frame of the life skill module, holding the currency bar and the tab toggles. OnStart
 * turns its parameter into a panel id and an optional goods id, and OnOpenComplete selects the
 * matching tab. Each tab either forwards cached data to the module (operations 10 and 11) or asks
 * the server for it; the compose tab opens the compose view directly instead. Closing the frame
 * closes the three child views first.
 */
using ProtoLife;
using ProtoProceed;

public class LifeSkillBgUI : ASteinUIBase
{
	private CommonCurrencyHelper mMoneyComponent;  

	private UIToggle miningToggle;
	private UIToggle genToggle;
	private UIToggle metallurgyToggle;
	private UIToggle composeToggle;

	/// <summary>
	/// Panel id chosen in OnStart; it is at least 1 once OnStart has run.
	/// </summary>
	private int panleID;
	/// <summary>
	/// Goods id to preselect in the compose view; ComposeToggleOnClick uses it only once.
	/// </summary>
	private int goodID;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name) {
		case "money_component":
			mMoneyComponent = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
			break;

		case "MiningToggle":
			miningToggle = widget.widgetGo.GetComponent<UIToggle>();
			break;

		case "GenToggle":
			genToggle = widget.widgetGo.GetComponent<UIToggle>();
			break;

		case "MetallurgyToggle":
			metallurgyToggle = widget.widgetGo.GetComponent<UIToggle>();
			break;

		case "ComposeToggle":
			composeToggle = widget.widgetGo.GetComponent<UIToggle>();
			break;
		}
	}
	
	public override void OnStart(object param = null)
	{
		goodID = 0;
		if (param == null) {
			panleID = 1;
		} else if (param is C1022_ProceedOpenUiNotifyMessage) {
			panleID = (param as C1022_ProceedOpenUiNotifyMessage).panelId;
			goodID = (param as C1022_ProceedOpenUiNotifyMessage).goodsId;
		} else {
			// Any other param is unboxed as an int panel id.
			panleID = (int)param;
		}
		if (panleID <= 0) {
			panleID = 1;
		}
	}

	public override UIAnimatorType OpenAnim
	{
		get { return UIAnimatorType.SWING_IN; }
	}
	
	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		mMoneyComponent.Init();
		// Ids 10 and 11 act like 1 and 2 but also open the level-up view 1.5 seconds later; ids
		// not listed select no tab.
		switch (panleID) {
		case 1:
			MiningToggleOnClick();
			break;
		case 2:
			MiningMediToggleOnClick();
			break;
		case 10:
			MiningToggleOnClick();
			// Invoke finds the method by name, so OpenGatherLevelup must keep its name and take no
			// parameters.
			Invoke("OpenGatherLevelup", 1.5f);
			break;
		case 11:
			MiningMediToggleOnClick();
			Invoke("OpenGatherLevelup", 1.5f);
			break;
		case 4:
			GenToggleOnClick();
			break;
		case 3:
			MetallurgyToggleOnClick();
			break;
		case 5:
			ComposeToggleOnClick();
			break;
		}

		CheckPlayGuide();
	}

	//播放新手指引
	void CheckPlayGuide()
	{
		// When the guide 10049, step 3, is open, the guide is attached to the metallurgy toggle
		// with MetallurgyToggleOnClick as its action.
		if(PlayerGuideManager.GetInstance().GuideIsOpen(10049, 3))
		{
			PlayerGuideManager.GetInstance().NewPlayerGuideEvent(metallurgyToggle.gameObject,MetallurgyToggleOnClick,10049, 3);
			return;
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
	
	public override bool FullScreen 
	{
		get { return true; }
	}
	
	public override void OnStop(object param = null)
	{

	}

	public void CloseBtnOnClick()
	{
		Module.CloseUI(1);
		Module.CloseUI(2);
		Module.CloseUI(3);
		SelfClose();
	}

	public void MiningToggleOnClick()
	{
		miningToggle.value = true;
		SendGetPanelInfo(1);
	}

	public void MiningMediToggleOnClick()
	{
		// Both mining tabs share one toggle and differ only in the data type requested.
		miningToggle.value = true;
		SendGetPanelInfo(2);
	}

	public void GenToggleOnClick()
	{
		genToggle.value = true;
		SendGetPanelInfo(4);
	}

	public void MetallurgyToggleOnClick()
	{
		metallurgyToggle.value = true;
		SendGetPanelInfo(3);
	}

	public void ComposeToggleOnClick()
	{
		// The goods id is copied and cleared, so only the first compose open after OnStart
		// preselects that material.
		int bakID = goodID;
		goodID = 0;
		composeToggle.value = true;
		Module.CloseUI(1);
		Module.CloseUI(2);
		if (bakID > 0) {
			// LifeComposeUI.OnStart unboxes this id as an int; null lets it pick the first
			// material.
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLifeSkill.MODULE_ID, 3, bakID);
		} else {
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLifeSkill.MODULE_ID, 3, null);
		}
	}

	//从服务器获取 或者本地存储的数据
	void SendGetPanelInfo(int type)
	{
		switch (type) {
		case 1:
		case 2:
			// Types 1 and 2 use cached gathering data when present and otherwise ask the server
			// with type 0; other types use cached making data or ask with their own type.
			LifeMineDataLeftItem item = LifeSkillManager.GetInst().GetGather(type);
			if (item != null) {
				SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLifeSkill.MODULE_ID, 10, item);
				return;
			}
			type = 0;
			break;
		default:
			C0976_LifeMakeInfoRespMessage item2 = LifeSkillManager.GetInst().GetMake(type);
			if (item2 != null) {
				SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLifeSkill.MODULE_ID, 11, item2);
				return;
			}
			break;
		}
		C0971_LifeMineInfoReqMessage req = new C0971_LifeMineInfoReqMessage();
		req.type = type;
		req.goodsId = 0;
		Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(971);
		message.SetData(req);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	public void OpenGatherLevelup()
	{
		// Operation 14 makes the module ask the open gathering view to open its level-up view.
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLifeSkill.MODULE_ID, 14, null);
	}
}
