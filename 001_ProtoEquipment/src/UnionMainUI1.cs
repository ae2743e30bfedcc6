/*
 * Drives the full-screen guild main panel. It fills labels, the member and online lists, the
 * construction list, the function grid and the group-binding buttons from a guild detail response,
 * and it turns clicks into numbered request messages sent through GameServerHelper.
 * OnPostWidgetAssemble captures widgets by name and wires their click handlers, so every refresh
 * method depends on assembly having run. The panel opens with either a C1700 detail response,
 * which RefreshMain renders at once, or a C1820 battle-panel response, which is kept until
 * OnOpenComplete opens the city-fight view. Later responses arrive through the public Refresh,
 * People*, Construction and SetMoney methods, which update the shared notify object or memberList
 * and redraw the affected parts.
 */
using System;
using UnityEngine;
using ProtoBuf;
using Albenor.Commons.Network;
using System.Collections.Generic;
using ProtoGuild;
using ProtoGuildBattle;
using System.Collections.Generic;

public class UnionMainUI1 : ASteinUIBase
{
	/// <summary>
	/// The last guild detail response. Most labels, the function grid, the help text and the
	/// group-binding handlers read from it, and several People* methods write back into it. It
	/// stays null until a detail response arrives through OnStart, RefreshMain or RefreshUI.
	/// </summary>
	public ProtoGuild.C1700_GuildDetailRespMessage notify = null;
	/// <summary>
	/// 货币信息
	/// </summary>
	private CommonCurrencyHelper currencyHelper;
	/// <summary>
	/// Listeners receive the current and maximum member counts, both taken from notify.
	/// </summary>
	public delegate void UnionPeopleChangeDele(int curNum, int maxNum);
	public event UnionPeopleChangeDele peopleChangeEvent;

	/// <summary>
	/// 通知商会人数事件
	/// </summary>
	public void InvokePeopleChange()
	{
		// Raises the event only when a listener is subscribed. notify must already be set, because
		// its counts are read directly.
		if (peopleChangeEvent != null)
		{
			peopleChangeEvent(notify.curPeople, notify.maxPeople);
		}
	}

	/// <summary>
	/// Entry point: param is either the detail response or the battle-panel response. HasGuild
	/// starts as true and is only revised in OnOpenComplete, from the battle-panel status.
	/// </summary>
	public override void OnStart(object param = null)
	{
		HasGuild = true;
		notify = param as ProtoGuild.C1700_GuildDetailRespMessage;
		if (notify == null)
		{
			// Stored rather than used here; OnOpenComplete opens the city-fight view from it and
			// decides HasGuild.
			cityFightInfo = param as C1820_GuildBattlePanelRespMessage;
		}
		else
		{
			RefreshMain(notify);
		}
	}

	/// <summary>
	/// Sends an empty detail request (id 1700, matching the message class). The response is handled
	/// outside this class and comes back through RefreshMain or RefreshUI.
	/// </summary>
	private void GetGuildDetail()
	{
		C1700_GuildDetailReqMessage _msg = new C1700_GuildDetailReqMessage();
		Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1700);
		notifi.SetData<C1700_GuildDetailReqMessage>(_msg);

		GameServerHelper.GetInstance().SendMessage(notifi);
	}

	/// <summary>
	/// Full refresh: replaces notify, takes memberList from the response's items, then redraws
	/// every label and list and rebuilds the function grid. Unlike RefreshUI, it also resets the
	/// member list and the function grid.
	/// </summary>
	public void RefreshMain(ProtoGuild.C1700_GuildDetailRespMessage notify)
	{
		this.notify = notify;

		memberList = notify.items;

        showAll();
        showFunction();
	}

	/// <summary>
	/// Selects the city tab. It returns early when m_message_widget is null, using that field as
	/// the sign that widget assembly has run.
	/// </summary>
	public void ShowCityToggle()
	{
		if (m_message_widget == null) return;
		m_message_widget.GetComponent<UIToggle>().Set(false);
		m_member_widget.GetComponent<UIToggle>().Set(false);
		m_activity_widget.GetComponent<UIToggle>().Set(false);
		m_city_widget.GetComponent<UIToggle>().Set(true);
	}

	GameObject m_CloseButton;
	GameObject m_message_widget;
	GameObject m_member_widget;
	GameObject m_activity_widget;
	GameObject m_city_widget;
	UISprite m_unionIcon;
	UILabel m_unionName;
	UILabel m_leader;
	UILabel m_unionLevel;
	UILabel m_member;
	UILabel m_fund;
	UILabel m_unionBattle;
	GameObject m_AutoAgree;
	GameObject mAutoAgreeBtnCheck;
    GameObject m_saveDesBtn;
    GameObject m_recruitButton;
    UIInput desInput;
    UILabel m_groupLabel;
	UILabel groupNameLabel;
	GameObject m_group;
	GameObject m_createButton;
	GameObject m_UnBindButton;
	GameObject m_JoinButton;
	GameObject m_WakeUpButton;
	GameObject m_EnterAreaBtn;
	GameObject m_ConveneBtn;
    GameObject m_RewardsBtn;
	ContainerWidget m_MessageTable;
    ContainerWidget m_MemberTable;
	GameObject m_messageBtn;
	GameObject m_ApplyRightsBtn;
	GameObject m_unionListBtn;
	GameObject m_leaveButton;
	GameObject m_FunctionList;
	GameObject m_SamegroupButton;
	GameObject mItemPoint;
	GameObject editDesSprite;
	/// <summary>
	/// 菜单栏第一个名称 等级
	/// </summary>
	GameObject m_levelsort;
	/// <summary>
	/// 菜单栏第二个名称 职务
	/// </summary>
	GameObject m_zhuwusort;
	/// <summary>
	/// 菜单栏第三个名称 日贡献
	/// </summary>
	GameObject m_dayconsort;
	/// <summary>
	/// 菜单栏第四个名称 总贡献
	/// </summary>
	GameObject m_TotalGongxiansort;
	/// <summary>
	/// 菜单栏第五个名称 战斗力
	/// </summary>
	GameObject m_fightingsort;
	/// <summary>
	/// 菜单栏第六个名称 离线时间
	/// </summary>
	GameObject m_timesort;

    GameObject m_changeButton;
    GameObject m_changeHelp;
	UILabel m_allianceLabel;
    GameObject m_warButton;
    GameObject m_wareHelp;
	UILabel m_warLabel;
    ContainerWidget m_ConstructionTable;
    UILabel m_confundLabel;
    GameObject m_constructionHelp;
    /// <summary>
    /// Construction rows shown in m_ConstructionTable; Construction replaces the whole list.
    /// </summary>
    List<GuildBuildItem> items = new List<GuildBuildItem>();
    UILabel m_MoneLv;
	UILabel m_PosName;
    UILabel m_Money;
    UISprite m_Montype;
    UILabel memberhelp;
    UILabel moffice;
    GameObject mSetName;

	/// <summary>
	/// Set to true in OnStart. When the panel opened with battle data, OnOpenComplete sets it from
	/// the battle-panel status. Tab handlers use it either to request data or to send the player
	/// back to the city tab.
	/// </summary>
	bool HasGuild;

	/// <summary>
	/// Non-null only when OnStart received a battle-panel response instead of a detail response.
	/// </summary>
	C1820_GuildBattlePanelRespMessage cityFightInfo;

	/// <summary>
	/// Function id awaiting confirmation. clickFunction writes it before opening the alert and
	/// SendEnterMsg reads it, because the alert callback only passes an opaque object. A second
	/// click before confirming overwrites it.
	/// </summary>
	int mFunctionID;


	/// <summary>
	/// No manual assembly is done beyond the base class; widgets are captured in
	/// OnPostWidgetAssemble.
	/// </summary>
	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
        

	}

    #region 工会信息

    /// <summary>
    /// Full member list from the detail response or a member response. Sorting reorders it in
    /// place.
    /// </summary>
    List<GuildMembersItem> memberList;
    /// <summary>
    /// Subset of memberList shown in m_MessageTable; it is rebuilt on every member refresh.
    /// </summary>
    List<GuildMembersItem> MessageList = new List<GuildMembersItem>();
	/// <summary>
	/// Called once per assembled widget. It matches on the GameObject name to store the widget and
	/// attach its click handler. Handlers read fields when clicked, so a handler that uses notify
	/// or another widget depends on that data or widget existing by then.
	/// </summary>
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);

		switch (widget.widgetGo.name)
		{
			case "CloseButton": //工会主ui
				m_CloseButton = widget.widgetGo;
				// Closes the city-fight view before this panel closes itself.
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					CloseUnionCityFight();
					SelfClose(null);
				};
				break;
			case "SetName": //工会名字设置
				mSetName = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					// The rename request carries no data of its own.
					C1768_GuildRenameReqMessage _msg = new C1768_GuildRenameReqMessage();
					Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1768);
					notifi.SetData<C1768_GuildRenameReqMessage>(_msg);

					GameServerHelper.GetInstance().SendMessage(notifi);
				};
				break;
			case "message_widget": //工会信息
				m_message_widget = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					// Fetches the details first if none have arrived, then requests the member
					// list (1704) and hides the city-fight view.
					if (HasGuild && notify == null)
					{
						GetGuildDetail();
					}
					if (HasGuild)
					{
						C1704_GuildMembersReqMessage _msg = new C1704_GuildMembersReqMessage();
						Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1704);
						notifi.SetData<C1704_GuildMembersReqMessage>(_msg);

						GameServerHelper.GetInstance().SendMessage(notifi);
						CloseUnionCityFight();
					}
					else
					{
						// Without a guild the tab switch is refused: an alert is shown and the
						// city toggle is selected again.
						AlertHelper.Text(ManualLangCommon.GetString(1000928), 3f);
						m_city_widget.GetComponent<UIToggle>().Set(true);
					}
				};
				break;
			case "member_widget": //成员列表
				m_member_widget = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					if (HasGuild)
					{
						C1704_GuildMembersReqMessage _msg = new C1704_GuildMembersReqMessage();
						Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1704);
						notifi.SetData<C1704_GuildMembersReqMessage>(_msg);

						GameServerHelper.GetInstance().SendMessage(notifi);
						CloseUnionCityFight();
					}
					else
					{
						AlertHelper.Text(ManualLangCommon.GetString(1000928), 3f);
						m_city_widget.GetComponent<UIToggle>().Set(true);
					}

				};
				break;
			case "activity_widget": //活动安排
				m_activity_widget = widget.widgetGo;
				// Red-point child under the activity tab. OnOpenComplete and Update toggle it, so
				// this widget must be assembled before the panel finishes opening.
				mItemPoint = m_activity_widget.transform.Find("Point").gameObject;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					if (HasGuild && notify == null)
					{
						GetGuildDetail();
					}
					if (HasGuild)
					{
						CloseUnionCityFight();
					}
					else
					{
						AlertHelper.Text(ManualLangCommon.GetString(1000928), 3f);
						m_city_widget.GetComponent<UIToggle>().Set(true);
					}

				};
				break;
            case "construction_widget":
                m_activity_widget = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                {
                    // The build request (1765) goes out before HasGuild is checked, so it is sent
                    // even when the tab switch is then refused.
                    C1765_GuildBuildReqMessage _msg = new C1765_GuildBuildReqMessage();
                    Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1765);
                    notifi.SetData<C1765_GuildBuildReqMessage>(_msg);

                    GameServerHelper.GetInstance().SendMessage(notifi);
                    if (HasGuild && notify == null)
                    {
                        GetGuildDetail();
                    }
                    if (HasGuild)
                    {                       
                        CloseUnionCityFight();
                    }
                    else
                    {
                        AlertHelper.Text(ManualLangCommon.GetString(1000928), 3f);
                        m_city_widget.GetComponent<UIToggle>().Set(true);
                    }

                };
                break;
			case "city_widget": //城市战
				m_city_widget = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					// Requests the battle panel only when the city-fight main view is not already
					// open, so repeated clicks while it is open send nothing.
					if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnionCityFight.MODULE_ID, UnionCityFightModule.UI_ID_MAIN))
					{
						C1820_GuildBattlePanelReqMessage msg = new C1820_GuildBattlePanelReqMessage();
						// Asks for the view in the SignUp recommendation state.
						msg.selectedId = (int)CityFightRecomState.SignUp;
						Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1820);
						notifi.SetData<C1820_GuildBattlePanelReqMessage>(msg);
						GameServerHelper.GetInstance().SendMessage(notifi);
					}
				};
				break;
			case "changeButton": // 结盟
				m_changeButton = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					C1701_GuildListReqMessage _msg = new C1701_GuildListReqMessage();
					_msg.pageIndex = 1;
					// Guild list requests differ only in type: 1 here, 2 for the war button and 0
					// for the guild list button, all starting at page 1.
					_msg.type = 1;
					Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1701);
					notifi.SetData<C1701_GuildListReqMessage>(_msg);
					
					GameServerHelper.GetInstance().SendMessage(notifi);
				};
				break;
			case "changeHelp": //结盟说明
				m_changeHelp = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
                    // Opens the help UI with a localized title and description.
                    HelpData temp = new HelpData();
                    temp.setTitle(ManualLangCommon.GetString(319));
                    temp.setDes(ManualLangCommon.GetString(60219));
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, temp);
				};
				break;
			case "allianceLabel":
				m_allianceLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "warButton": //敌对
				m_warButton = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					C1701_GuildListReqMessage _msg = new C1701_GuildListReqMessage();
					_msg.pageIndex = 1;
					_msg.type = 2;
					Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1701);
					notifi.SetData<C1701_GuildListReqMessage>(_msg);
					
					GameServerHelper.GetInstance().SendMessage(notifi);
				};
				break;
			case "warHelp":
				m_wareHelp = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
                    HelpData temp = new HelpData();
                    temp.setTitle(ManualLangCommon.GetString(319));
                    temp.setDes(ManualLangCommon.GetString(60232));
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, temp);
				};
				break;
            case "constructionHelp":
				m_constructionHelp = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
                    HelpData temp = new HelpData();
                    temp.setTitle(ManualLangCommon.GetString(60238));
                    // The description comes from the server in notify.buildDetail, so this button
                    // needs a detail response first.
                    temp.setDes(notify.buildDetail);
                    SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, temp);
				};
				break;
			case "warLabel":
				m_warLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "union_icon":
				m_unionIcon = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "unionName":
				m_unionName = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "leaderLabel":
				m_leader = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "unionLevel":
				m_unionLevel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "numLabel":
				m_member = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "fundLabel":
				m_fund = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "confundLabel":
				m_confundLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "unionBattle":
				m_unionBattle = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "AutoAgree": //自动批准
				m_AutoAgree = widget.widgetGo;
				// The Activation child is the check mark; its active state is the panel's local
				// copy of the auto-join setting.
				mAutoAgreeBtnCheck = widget.widgetGo.transform.Find("Activation").gameObject;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					// Flips the mark immediately, then sends the new value; RefreshAutoAgree or
					// showAll later set the mark from server data. Example: if the mark is active,
					// isShow is true, so the mark hides and open=false is sent.
					bool isShow = mAutoAgreeBtnCheck.activeSelf;
				    mAutoAgreeBtnCheck.SetActive(!isShow);
				    C1699_GuildAutoJoinUpdateReqMessage _msg = new C1699_GuildAutoJoinUpdateReqMessage();
				    _msg.open = !isShow;
				    Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1699);
				    notifi.SetData<C1699_GuildAutoJoinUpdateReqMessage>(_msg);
				    
				    GameServerHelper.GetInstance().SendMessage(notifi);
				};
				break;
            case "saveDesBtn": // 保存
                m_saveDesBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                {
                    OnSaveDesClick();
                };
                break;
            case "recruitButton": // 发招募帖
                m_recruitButton = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                {
                    C1717_GuildRecruitReqMessage _msg = new C1717_GuildRecruitReqMessage();
                    Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1717);
                    notifi.SetData<C1717_GuildRecruitReqMessage>(_msg);

                    GameServerHelper.GetInstance().SendMessage(notifi);
                };
                break;
            //加入QQ群和绑定QQ群
			case "SamegroupButton":
				m_SamegroupButton = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					string group = string.Empty;
					// type is the group state reported by the SDK; group receives the group name,
					// which is not used here.
					int type = SDKConnecterRoot.GetSDKGroupState(out group);

					// States 0 and 2 only show an alert. State 1 acts by platform:
					// ePlatform_Weixin asks for confirmation and then wakes the group by guild id,
					// and ePlatform_QQ sends a wakeUp operation to the server.
					if(type == 0)
					{
						AlertHelper.Text(ManualLangCommon.GetString(99121), 3f);
					}
					else if(type == 2)
					{
						AlertHelper.Text(ManualLangCommon.GetString(1001108), 3f);
					}
					else if(type == 1)
					{
						if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin)
						{
							AlertHelper.openAlert(ManualLangCommon.GetString(191002),ManualLangCommon.GetString(9055),ManualLangCommon.GetString(12501),(x)=>
							{
								SDKConnecterRoot.WakeUpSDKGroup(notify.id);
								
							},ManualLangCommon.GetString(12502),null);
						}
						else if(SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ)
						{
							QQGroupBindQuery((int)CityFightBindQQGroupType.wakeUp);
						}
					}
				};
				break;
            case "desInput": 
                desInput = widget.widgetGo.GetComponent<UIInput>();
                // Submitting the input saves the motto, just as the save button does.
                desInput.onSubmit.Add(new EventDelegate(OnSaveDesClick));
                break;
			case "groupLabel":
				m_groupLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "group":
				m_group = widget.widgetGo;
				break;
			case "createButton":
				m_createButton = widget.widgetGo;
				break;
			case "UnBindButton":
				m_UnBindButton = widget.widgetGo;
				break;
			case "JoinButton":
				m_JoinButton = widget.widgetGo;
				break;
			case "WakeUpButton":
				m_WakeUpButton = widget.widgetGo;
				break;
            case "RewardsBtn":
				m_RewardsBtn = widget.widgetGo;
				// Shown only when all four conditions hold: not sChecking, operator type platform,
				// ePlatform_Weixin, and a server protocol version above 11.
				m_RewardsBtn.SetActive(!SDKConnecterRoot.sChecking 
				                       && SDKConnecterRoot.SDKType == GameOperatorType.GameOperatorTypePlatform
				                       && SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin
				                       && GameMainRoleEnterManager.GetInstance().mServerProtoVersion > 11);
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					C3506_GuildPlatformBlessBagReqMessage msg = new C3506_GuildPlatformBlessBagReqMessage();
					Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(3506);
					notifi.SetData<C3506_GuildPlatformBlessBagReqMessage>(msg);
					GameServerHelper.GetInstance().SendMessage(notifi);
				};
				break;
			case "EnterAreaBtn":
				m_EnterAreaBtn = widget.widgetGo;
				// The enter request itself is sent by EnterAreaClick, and only after the player
				// confirms.
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					// 添加确认弹框
					AlertHelper.openAlert(ManualLangCommon.GetString(1000670),ManualLangCommon.GetString(1000671),ManualLangCommon.GetString(12004),EnterAreaClick,ManualLangCommon.GetString(12005),null);
				};
				break;
			case "ConveneBtn":
				m_ConveneBtn = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					// 召集成员 协议
					C1725_GuildSummonMembersReqMessage _msg = new C1725_GuildSummonMembersReqMessage();
					Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1725);
					notifi.SetData<C1725_GuildSummonMembersReqMessage>(_msg);
					GameServerHelper.GetInstance().SendMessage(notifi);
				};
				break;
            case "MessageTable":
                m_MessageTable = widget as ContainerWidget;
                // Each table gets a prefab loaded by name, with its row component ensured; it
                // serves as the row template for later SetContents calls.
                UnionMessageItem messageItem = SteinGeneralUtils.EnsureComponent<UnionMessageItem>(Module.LoadGameObject("UnionMessageItem"));
                m_MessageTable.SetPrefab(messageItem);
                break;
            case "ConstructionTable":
                m_ConstructionTable = widget as ContainerWidget;
                UnionConstructionTemplate item = SteinGeneralUtils.EnsureComponent<UnionConstructionTemplate>(Module.LoadGameObject("UnionConstructionTemplate"));
                m_ConstructionTable.SetPrefab(item);
                break;
            case "MemberTable":
                m_MemberTable = widget as ContainerWidget;
                // The member table uses the prefab named UnionMemberTemplate1, not
                // UnionMemberTemplate.
                UnionMemberTemplate memberItem = SteinGeneralUtils.EnsureComponent<UnionMemberTemplate>(Module.LoadGameObject("UnionMemberTemplate1"));
                m_MemberTable.SetPrefab(memberItem);
                break;
			case "messageBtn":
				m_messageBtn = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					//打开消息菜单
					base.Module.OpenUI(XBModuleDefine.DefineUnion.UI_UNION_MESSAGE, null);
					C1715_GuildMessagePanelReqMessage _msg = new C1715_GuildMessagePanelReqMessage();
					Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1715);
					notifi.SetData<C1715_GuildMessagePanelReqMessage>(_msg);
					
					GameServerHelper.GetInstance().SendMessage(notifi);
				};
				break;
            case "ApplyRightsBtn":
				m_ApplyRightsBtn = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					C1726_GuildCondReqMessage _msg = new C1726_GuildCondReqMessage();
					Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1726);
					notifi.SetData<C1726_GuildCondReqMessage>(_msg);
					
					GameServerHelper.GetInstance().SendMessage(notifi);
				};
				break;
			case "unionListBtn":
				m_unionListBtn = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					C1701_GuildListReqMessage _msg = new C1701_GuildListReqMessage();
					_msg.pageIndex = 1;
					_msg.type = 0;
					Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1701);
					notifi.SetData<C1701_GuildListReqMessage>(_msg);
					
					GameServerHelper.GetInstance().SendMessage(notifi);
				};
				break;
			case "leaveButton": //一键退会
				m_leaveButton = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					OnLeaveClick();
				};
				break;
			case "FunctionList":
				m_FunctionList = widget.widgetGo;
				break;
			case "money_component":
				// Added at assembly time. Init is called in OnOpenComplete, which therefore needs
				// this widget to have been assembled.
				currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
				break;
			case "QqQun":
				groupNameLabel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "editDesSprite":
				editDesSprite = widget.widgetGo;
				// Clicking the pencil sprite focuses the motto input through clickDesEdit.
				UIEventListener.Get(editDesSprite).onClick = clickDesEdit;
				break;
			case "MoneLv":
				m_MoneLv = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "PosName":
				m_PosName = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Money":
				m_Money = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "memberhelp":
				memberhelp = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "office":
				moffice = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Montype":
				m_Montype = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "levelsort": //菜单栏排序
				m_levelsort = widget.widgetGo;
				// Each header keeps its own direction flag, captured by its click delegate and
				// starting as true. The first click sorts descending and the next sorts ascending,
				// alternating from then on.
				bool levelsort = true;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					// The arrow sprite is shown, rotated -90 degrees for descending and 90 degrees
					// for ascending.
					Transform Sprite = m_levelsort.transform.Find("Sprite");
					Sprite.gameObject.SetActive(true);
					if (levelsort)
					{
						Sorting(1);
						Sprite.localRotation = Quaternion.Euler(new Vector3(0, 0, -90));
						levelsort = false;
					}
					else
					{
						Sorting(-1);
						Sprite.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
						levelsort = true;
					}
				};
				break;
			case "zhuwusort":
				m_zhuwusort = widget.widgetGo;
				bool zhuwusort = true;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					Transform Sprite = m_zhuwusort.transform.Find("Sprite");
					Sprite.gameObject.SetActive(true);
					if (zhuwusort)
					{
						Sorting(2);
						Sprite.localRotation = Quaternion.Euler(new Vector3(0, 0, -90));
						zhuwusort = false;
					}
					else
					{
						Sorting(-2);
						Sprite.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
						zhuwusort = true;
					}
				};
				break;
			case "dayconsort":
				m_dayconsort = widget.widgetGo;
				bool dayconsort = true;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					Transform Sprite = m_dayconsort.transform.Find("Sprite");
					Sprite.gameObject.SetActive(true);
					if (dayconsort)
					{
						Sorting(3);
						Sprite.localRotation = Quaternion.Euler(new Vector3(0, 0, -90));
						dayconsort = false;
					}
					else
					{
						Sorting(-3);
						Sprite.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
						dayconsort = true;
					}
				};
				break;
			case "TotalGongxiansort":
				m_TotalGongxiansort = widget.widgetGo;
				bool TotalGongxiansort = true;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					Transform Sprite = m_TotalGongxiansort.transform.Find("Sprite");
					Sprite.gameObject.SetActive(true);
					if (TotalGongxiansort)
					{
						Sprite.localRotation = Quaternion.Euler(new Vector3(0, 0, -90));
						Sorting(4);
						TotalGongxiansort = false;
					}
					else
					{
						Sprite.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
						Sorting(-4);
						TotalGongxiansort = true;
					}
				};
				break;
			case "fightingsort":
				m_fightingsort = widget.widgetGo;
				bool fightingsort = true;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					Transform Sprite = m_fightingsort.transform.Find("Sprite");
					Sprite.gameObject.SetActive(true);
					if (fightingsort)
					{
						Sorting(5);
						Sprite.localRotation = Quaternion.Euler(new Vector3(0, 0, -90));
						fightingsort = false;
					}
					else
					{
						Sorting(-5);
						Sprite.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
						fightingsort = true;
					}
				};
				break;
			case "timesort":
				m_timesort = widget.widgetGo;
				bool timesort = true;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
				{
					Transform Sprite = m_timesort.transform.Find("Sprite");
					Sprite.gameObject.SetActive(true);
					if (timesort)
					{
						Sorting(6);
						Sprite.localRotation = Quaternion.Euler(new Vector3(0, 0, -90));
						timesort = false;
					}
					else
					{
						Sorting(-6);
						Sprite.localRotation = Quaternion.Euler(new Vector3(0, 0, 90));
						timesort = true;
					}
				};
				break;
		}
	}
	/// <summary>
	/// Sorts memberList in place by a column code: 1 level, 2 position id, 3 daily devote, 4 total
	/// devote, 5 battle score, 6 offline minutes. A positive code sorts descending by negating
	/// CompareTo; a negative code sorts ascending. Example: levels 30, 45 and 12 give 45, 30, 12
	/// with code 1 and 12, 30, 45 with code -1. memberList must already be set.
	/// </summary>
	public void Sorting(int TableType)
	{
		switch (TableType)
		{
			case 1:
				memberList.Sort((GuildMembersItem x, GuildMembersItem y) =>
				{
					return -(x.roleLevel.CompareTo(y.roleLevel));
				});
				break;
			case -1:
				memberList.Sort((GuildMembersItem x, GuildMembersItem y) =>
				{
					return x.roleLevel.CompareTo(y.roleLevel);
				});
				break;
			case 2:
				memberList.Sort((GuildMembersItem x, GuildMembersItem y) =>
				{
					return -(x.positionId.CompareTo(y.positionId));
				});
				break;
			case -2:
				memberList.Sort((GuildMembersItem x, GuildMembersItem y) =>
				{
					return x.positionId.CompareTo(y.positionId);
				});
				break;
			case 3:
				memberList.Sort((GuildMembersItem x, GuildMembersItem y) =>
				{
					return -(x.todayDevote.CompareTo(y.todayDevote));
				});
				break;
			case -3:
				memberList.Sort((GuildMembersItem x, GuildMembersItem y) =>
				{
					return x.todayDevote.CompareTo(y.todayDevote);
				});
				break;
			case 4:
				memberList.Sort((GuildMembersItem x, GuildMembersItem y) =>
				{
					return -(x.totalDevote.CompareTo(y.totalDevote));
				});
				break;
			case -4:
				memberList.Sort((GuildMembersItem x, GuildMembersItem y) =>
				{
					return x.totalDevote.CompareTo(y.totalDevote);
				});
				break;
			case 5:
				memberList.Sort((GuildMembersItem x, GuildMembersItem y) =>
				{
					return -(x.battleScore.CompareTo(y.battleScore));
				});
				break;
			case -5:
				memberList.Sort((GuildMembersItem x, GuildMembersItem y) =>
				{
					return x.battleScore.CompareTo(y.battleScore);
				});
				break;
			case 6:
				memberList.Sort((GuildMembersItem x, GuildMembersItem y) =>
				{
					return -(x.offlineMinute.CompareTo(y.offlineMinute));
				});
				break;
			case -6:
				memberList.Sort((GuildMembersItem x, GuildMembersItem y) =>
				{
					return x.offlineMinute.CompareTo(y.offlineMinute);
				});
				break;
			// Unknown codes leave the order unchanged, but the table is still redrawn.
			default://预防某一个类型排序失效
				break;
		}
		// The table is redrawn from a fresh array and the scroll view is moved back to its start.
		m_MemberTable.SetContents(memberList.ToArray());
		m_MemberTable.container.Reposition();
		UIScrollView tableview = m_MemberTable.container.transform.parent.GetComponent<UIScrollView>();
		tableview.SetDragAmount(0, 0, false);
	}
	/// <summary>
	/// Called when we are fully opened.
	/// </summary>
	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		// Paired with the removal in OnCloseComplete, so a closed panel no longer redraws on group
		// changes.
		SDKConnecterRoot.OnSDKGroupChange += showAll;
		currencyHelper.Init();
		// The tab point lights when any of the three guild red-point types is set; Update repeats
		// this check every frame.
		mItemPoint.SetActive(RedPointSystem.GetInstance().IsNormalHavePoint((int)RedPointNormalType.RedPointTypeGuildApply) || RedPointSystem.GetInstance().IsNormalHavePoint((int)RedPointNormalType.RedPointTypeGuildFunc) || RedPointSystem.GetInstance().IsNormalHavePoint((int)RedPointNormalType.RedPointTypeGuildAlly));
		if (cityFightInfo != null)
		{
			// Any status other than 5 counts as having a guild.
			HasGuild = cityFightInfo.status != 5;
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineUnionCityFight.MODULE_ID, UnionCityFightModule.UI_ID_MAIN, cityFightInfo);
			// Selects only the city tab, to match the city-fight view just opened.
			m_message_widget.GetComponent<UIToggle>().Set(false);
			m_activity_widget.GetComponent<UIToggle>().Set(false);
			m_member_widget.GetComponent<UIToggle>().Set(false);
			m_city_widget.GetComponent<UIToggle>().Set(true);
			if (HasGuild)
			{
				// Details are fetched only with a guild; the labels fill in later through
				// RefreshMain or RefreshUI.
				GetGuildDetail();
			}
		}
	}
	#endregion

	#region   MainEntryMV
    
	private void Update()
	{
		// Polls every frame instead of reacting to red-point changes.
		mItemPoint.SetActive(RedPointSystem.GetInstance().IsNormalHavePoint((int)RedPointNormalType.RedPointTypeGuildApply) || RedPointSystem.GetInstance().IsNormalHavePoint((int)RedPointNormalType.RedPointTypeGuildFunc) || RedPointSystem.GetInstance().IsNormalHavePoint((int)RedPointNormalType.RedPointTypeGuildAlly));
	}
	#endregion
	private void clickDesEdit(GameObject go)
	{
		desInput.isSelected = true;
	}

    /// <summary>
    /// 更新自动同意页面允许和设置的显示
    /// </summary>
	public void RefreshAutoAgree(bool isOpen)
	{
		// Covers calls that arrive before the AutoAgree widget was assembled.
		if (mAutoAgreeBtnCheck == null)
		{
			return;
		}
		mAutoAgreeBtnCheck.SetActive(isOpen);
	}
	//对我的公会描述进行修改 

    public void OnSaveDesClick()
	{
		// Sends the input text as the guild motto (type GuildMotto, request 1703), exactly as
		// entered, with no check for empty text.
		C1703_GuildDetailEditReqMessage _msg = new C1703_GuildDetailEditReqMessage();
		_msg.type = (int)UnionChangeInfoType.GuildMotto;
		_msg.content = desInput.value;
		Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1703);
		notifi.SetData<C1703_GuildDetailEditReqMessage>(_msg);
		
		GameServerHelper.GetInstance().SendMessage(notifi);
	}

	/// <summary>
	/// BindType is a CityFightBindQQGroupType value (wakeUp, createAndBind or unbind), sent
	/// together with the current user's access token.
	/// </summary>
	private void QQGroupBindQuery(int BindType)
	{
		C1698_GuildGroupOpReqMessage msg = new C1698_GuildGroupOpReqMessage();
		msg.opType = BindType;
		msg.accessToken = ClientUserData.CurUser.accessToken;
		Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1698);
		notifi.SetData<C1698_GuildGroupOpReqMessage>(msg);
		GameServerHelper.GetInstance().SendMessage(notifi);
	}

	/// <summary>
	/// Redraws everything from notify and memberList inside one try block. The first exception,
	/// such as a missing widget or a null notify, stops the rest of the redraw and is only logged
	/// as a warning. Labels and group buttons come before the early return on an empty member list,
	/// so they still update when no members are known.
	/// </summary>
	private void showAll()
	{
		try
		{
		m_unionName.text = notify.name;
		// notify.level is inserted into format string 24401.
		m_unionLevel.text = string.Format(ManualLangCommon.GetString(24401), notify.level);
		m_unionBattle.text = notify.battleScore.ToString();
		// Example: 18 members of 30 shows "18/30".
		m_member.text = notify.curPeople + "/" + notify.maxPeople;
		m_leader.text = notify.chairmanName;
		m_fund.text = notify.funds.ToString();
		// Example: officeslv 3 shows "<LV3>".
		m_MoneLv.text = "<LV" + notify.officeslv.ToString() + ">";
		m_PosName.text = "<" + UnionInfoManager.GetInstance().getPosNameById(notify.myPositionId) + ">";
		// NGUI color markup wraps the position name and is closed by [-]; string 60240 follows it.
		moffice.text = "[524E66][7B4051]<" + UnionInfoManager.GetInstance().getPosNameById(notify.myPositionId) + ">[-]" + ManualLangCommon.GetString(60240);

		m_Money.text = notify.money.ToString();
		m_Montype.spriteName = CommonTools.GetTokenTypeSmallIcon(notify.moneyType);
		memberhelp.text = notify.detail;
		m_groupLabel.text = notify.info;
		// Routed through PeopleAlly and PeopleWar so that an empty name shows the fallback text.
		PeopleAlly(notify.guildAllyName);
		PeopleWar(notify.guildWarName);
        desInput.value = notify.info;
		m_unionIcon.spriteName = notify.iconId;
		m_unionIcon.MakePixelPerfect();
		//自动同意
		mAutoAgreeBtnCheck.SetActive(notify.autoJoin);
		// Notifies listeners with the counts just drawn.
		InvokePeopleChange();
		// The group block shows only when not sChecking and on ePlatform_QQ or ePlatform_Weixin;
		// in every other case m_group is hidden.
		if (!SDKConnecterRoot.sChecking)
		{
			if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ || SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin)
			{
				m_group.SetActive(true);
				groupNameLabel.text = SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ ? ManualLangCommon.GetString(1001106) : ManualLangCommon.GetString(1001107);
				string group = string.Empty;
				int type = SDKConnecterRoot.GetSDKGroupState(out group);
				m_groupLabel.text = group;

				// All four group buttons are hidden first, so after the switch at most one of
				// create, unbind or join is shown, chosen by state and position.
				m_createButton.SetActive(false);
				m_UnBindButton.SetActive(false);
				m_JoinButton.SetActive(false);
				m_WakeUpButton.SetActive(false);

                switch (type)
                {
                    case 0:
                        // In state 0 only position id 0 gets the create button; other positions
                        // see no button.
                        if (UnionInfoManager.GetInstance().mPositonID == 0)
                        {
                            m_createButton.SetActive(true);
                            UIEventListener.Get(m_createButton).onClick = delegate(GameObject o)
                            {
                                if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ)
                                {
                                    QQGroupBindQuery((int)CityFightBindQQGroupType.createAndBind);
                                }
                                else if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin)
                                {
                                    // On ePlatform_Weixin the SDK creates the group from guild id,
                                    // guild name and server id. Either platform branch then closes
                                    // the panel.
                                    SDKConnecterRoot.CreateSDKGroup(notify.id, notify.name, ServerInfoHelper.GetInstance().CurServer.ServerId);
                                }
                                SelfClose(null);
                            };
                        }
                        break;
                    case 1:
                        // In state 1, position id 0 gets an unbind button guarded by a confirm
                        // alert; other positions see no button.
                        if (UnionInfoManager.GetInstance().mPositonID == 0)
                        {
                            if (SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ  || SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_Weixin)
                            {
                                m_UnBindButton.SetActive(true);
                                UIEventListener.Get(m_UnBindButton).onClick = delegate(GameObject o)
                                {
                                    AlertHelper.openAlert(ManualLangCommon.GetString(191002),ManualLangCommon.GetString(9057),ManualLangCommon.GetString(12501),(x)=>
                                    {
                                        QQGroupBindQuery((int)CityFightBindQQGroupType.unbind);
                                        SelfClose(null) ;
                               },ManualLangCommon.GetString(12502),null);
                                };
                            }
                        }
                        break;
                    case 2:
                        // The unbind button here is QQ only. Every other case with state 2,
                        // including position 0 on other platforms, gets the join button.
                        if (UnionInfoManager.GetInstance().mPositonID == 0 && SDKConnecterRoot.sPlatformType == (int)Msdk.ePlatform.ePlatform_QQ)
                        {
                            m_UnBindButton.SetActive(true);
                            UIEventListener.Get(m_UnBindButton).onClick = delegate(GameObject o)
                            {
                                QQGroupBindQuery((int)CityFightBindQQGroupType.unbind);
                                SelfClose(null);
                            };
                        }
                        else
                        {
                            // Joining passes the guild id to the SDK, then closes the panel.
                            m_JoinButton.SetActive(true);
                            UIEventListener.Get(m_JoinButton).onClick = delegate(GameObject o)
                            {
                                SDKConnecterRoot.JoinSDKGroup(notify.id);
                                SelfClose(null);
                            };
                        }
                        break;
                }
            }
            else
			{
				m_group.SetActive(false);
			}
		}
		else
		{
			m_group.SetActive(false);
		}
		// With no members, the tables, the funds label and the permission-gated buttons keep their
		// previous state.
		if(memberList == null || memberList.Count <= 0)
		{
			return;
		}

		m_MemberTable.container.Clear();
		m_MemberTable.SetContents(memberList.ToArray());
		m_MemberTable.container.Reposition();

		//建设度
		m_confundLabel.text = notify.funds.ToString(); 

        // Moves the member scroll view back to its start after the new contents.
        UIScrollView tableView = m_MemberTable.container.transform.parent.GetComponent<UIScrollView>();
		tableView.SetDragAmount(0, 0, false);
		
		MessageList.Clear();

		// Keeps members who are online or whose positionId is below the ViceAlliancePresident
		// value. An offline member below that value is kept; an offline member at or above it is
		// dropped.
		for (int i = 0; i < memberList.Count; i++)
		{
			//只显示在线的成员和会长以及副会长
			if (memberList[i].online || memberList[i].positionId < (int)UnionPostType.ViceAlliancePresident)
			{
				MessageList.Add(memberList[i]);
			}
		}
		m_MessageTable.container.Clear();
		m_MessageTable.SetContents(MessageList.ToArray());
		m_MessageTable.container.Reposition();
		
		UIScrollView tableViews = m_MemberTable.container.transform.parent.GetComponent<UIScrollView>();
		tableViews.SetDragAmount(0, 0, false);
		// Each action button is shown only when UnionInfoManager grants that right to the player's
		// position id. The group button is always hidden here.
		m_AutoAgree.SetActive(UnionInfoManager.GetInstance().IsAutoAgree(notify.myPositionId));
		m_changeButton.SetActive(UnionInfoManager.GetInstance().IsAlly(notify.myPositionId));
		m_warButton.SetActive(UnionInfoManager.GetInstance().IsWar(notify.myPositionId));
		m_ConveneBtn.SetActive(UnionInfoManager.GetInstance().IsSummonMember(notify.myPositionId));
		m_SamegroupButton.SetActive(false);
		m_ApplyRightsBtn.SetActive(UnionInfoManager.GetInstance().IsCond(notify.myPositionId)); //办事处
		m_recruitButton.SetActive(UnionInfoManager.GetInstance().IsRecruit(notify.myPositionId)); //保存和招募
        // Disabling the collider stops motto editing for positions without the recruit right.
        desInput.GetComponent<BoxCollider>().enabled = UnionInfoManager.GetInstance().IsRecruit(notify.myPositionId); //公会信条编辑权限
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogWarning(e);
		}
	}
	/// <summary>
	/// Replaces only notify and redraws. memberList and the function grid keep their previous
	/// content. A param of any other type leaves notify null.
	/// </summary>
	public void RefreshUI(object param)
	{
		notify = param as ProtoGuild.C1700_GuildDetailRespMessage;
		
		showAll();
	}
    /// <summary>
    /// 进入会所
    /// </summary>
    private void EnterAreaClick(object data)
	{
		// Sent only from the confirm alert opened by EnterAreaBtn.
		C1720_GuildEnterLandReqMessage _msg = new C1720_GuildEnterLandReqMessage();
		Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1720);
		notifi.SetData<C1720_GuildEnterLandReqMessage>(_msg);
		GameServerHelper.GetInstance().SendMessage(notifi);
	}
    /// <summary>
    /// 菜单选项栏
    /// </summary>
    private void showFunction()
	{
		// First resets every slot to the plain closed look with no point, so slots with no
		// matching function item stay in that state.
		foreach (Transform item in m_FunctionList.transform)
		{
			GameObject opend = item.Find("Opend").gameObject;
			GameObject closed = item.Find("LevelClosed").gameObject;
			GameObject unclosed = item.Find("Closed").gameObject;
			GameObject pit = item.Find("Point").gameObject;

			NGUITools.SetActive(opend, false);
			NGUITools.SetActive(closed, false);
            NGUITools.SetActive(unclosed, true);
			NGUITools.SetActive(pit, false);
		}
		for (int i = 0; i < notify.functionItems.Count; i++)
		{
            // Items with a negative pitId get no slot. A slot is found by the pit id used as the
            // child name (pitId 3 maps to child "3"), so child names must match the server's pit
            // ids.
            if (notify.functionItems[i].pitId >= 0)
            {
                GameObject item = m_FunctionList.transform.Find(notify.functionItems[i].pitId.ToString()).gameObject;
                GameObject opend = item.transform.Find("Opend").gameObject;
                GameObject closed = item.transform.Find("LevelClosed").gameObject;
                GameObject unclosed = item.transform.Find("Closed").gameObject;
                GameObject pit = item.transform.Find("Point").gameObject;
                
                // Only mapped slots get a click handler, which points to clickFunction.
                UIEventListener.Get(item).onClick = clickFunction;
                if(notify.functionItems[i].open)
                {
                    NGUITools.SetActive(opend, true);
                    NGUITools.SetActive(closed, false);
                    NGUITools.SetActive(unclosed, false);
                    // Function id 1 shows a point when the guild-apply red point is set; id 2
                    // shows one when the guild-func red point is set.
                    if((notify.functionItems[i].id == 1 && RedPointSystem.GetInstance().IsNormalHavePoint((int)RedPointNormalType.RedPointTypeGuildApply))|| (notify.functionItems[i].id == 2 && RedPointSystem.GetInstance().IsNormalHavePoint((int)RedPointNormalType.RedPointTypeGuildFunc)))
                    {
                        NGUITools.SetActive(pit, true);
                    }
                    else
                    {
                        NGUITools.SetActive(pit, false);
                    }

                    UILabel functionName = opend.transform.Find("Label").GetComponent<UILabel>();
                    functionName.text = notify.functionItems[i].name;
                }
                else
                {
                    // Closed functions show their name, the server's tips text in openLevel, and
                    // string 60005 on the Closed child.
                    UILabel functionName = closed.transform.Find("functionName").GetComponent<UILabel>();
                    functionName.text = notify.functionItems[i].name;
                    NGUITools.SetActive(opend, false);
                    NGUITools.SetActive(closed, true);
                    NGUITools.SetActive(unclosed, false);
                    UILabel UnOpenLabel = unclosed.transform.Find("UnOpenLabel").GetComponent<UILabel>();
                    UnOpenLabel.text = ManualLangCommon.GetString(60005);
                    NGUITools.SetActive(pit, false);
                    UILabel openLevel = closed.transform.Find("openLevel").GetComponent<UILabel>();
                    openLevel.text = notify.functionItems[i].tips;
                }
            }

		}
	}
	
	/// <summary>
	/// Reads the pit id back from the clicked slot's name and finds its function item. With no
	/// confirm text it sends the function request (1711) at once; otherwise it shows the confirm
	/// text and sends the request only after confirmation, through SendEnterMsg. Convert.ToInt32
	/// throws if a slot name is not numeric.
	/// </summary>
	private void clickFunction(GameObject go)
	{
		int id = Convert.ToInt32(go.name);
		// Returns when no function item has this pit id.
		var findItem = notify.functionItems.Find(x => { return x.pitId == id; });
		if (findItem == null) return;
		if (findItem.pitId < 0)
		{
			AlertHelper.Text(ManualLangCommon.GetString(700028),3f);
			return;
		}
		
		// Clearing the func red point also removes it from the next showFunction and from the tab
		// point polled in Update.
		if(findItem.id == (int)GuildFuncIdType.Contributed)
		{
			//在此打开捐献菜单移除红点前所用
			RedPointSystem.GetInstance().OnRedPointNomrmalChange((int)RedPointNormalType.RedPointTypeGuildFunc,false);
		}
		if (string.IsNullOrEmpty(findItem.confirm))
		{
			C1711_GuildFunctionReqMessage _msg = new C1711_GuildFunctionReqMessage();
			_msg.id = findItem.id;
			Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1711);
			notifi.SetData<C1711_GuildFunctionReqMessage>(_msg);
			
			GameServerHelper.GetInstance().SendMessage(notifi);
		}
		else
		{
			mFunctionID = findItem.id;
			AlertHelper.openAlert(ManualLangCommon.GetString(60110),findItem.confirm,ManualLangCommon.GetString(12004),SendEnterMsg,ManualLangCommon.GetString(12005),null);
		}
	}
	/// <summary>
	/// Confirm callback; it reads mFunctionID because the alert passes no function id.
	/// </summary>
	void SendEnterMsg(object data)
	{
		C1711_GuildFunctionReqMessage _msg = new C1711_GuildFunctionReqMessage();
		_msg.id = mFunctionID;
		Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1711);
		notifi.SetData<C1711_GuildFunctionReqMessage>(_msg);
		
		GameServerHelper.GetInstance().SendMessage(notifi);
	}
    #region 下边按钮
    //一键退会
	public void OnLeaveClick()
	{
        string tip = string.Empty;
        // A zero or negative joinInterval uses the plain tip 99123; a positive one fills tip 496
        // with ConvertToHMS8 of the interval.
        if (notify.joinInterval <= 0)
        {
           
            tip = string.Format(ManualLangCommon.GetString(99123));
        }
        else
        {
            tip = string.Format(ManualLangCommon.GetString(496), CommonTools.ConvertToHMS8(notify.joinInterval));//据加入公会时间还剩{0}，才可退出公会，是否继续
        }
        // The leave request itself is sent only from OnConfirmClick, after the player confirms.
        AlertHelper.openAlert(ManualLangCommon.GetString(60110),tip,ManualLangCommon.GetString(12004),OnConfirmClick,ManualLangCommon.GetString(12005),null);
	}
	public void OnConfirmClick(object data)
	{
        C1707_GuildLeaveReqMessage _msg = new C1707_GuildLeaveReqMessage();
		Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1707);
		notifi.SetData<C1707_GuildLeaveReqMessage>(_msg);
		GameServerHelper.GetInstance().SendMessage(notifi);
	}
	//办事处
	public void OnApplyRightsClick()
	{
		// Same request as the ApplyRightsBtn handler.
		C1726_GuildCondReqMessage _msg = new C1726_GuildCondReqMessage();
		Albenor.Commons.Network.Notification notifi = GameServerHelper.GetInstance().GetMessage(1726);
		notifi.SetData<C1726_GuildCondReqMessage>(_msg);

		GameServerHelper.GetInstance().SendMessage(notifi);
	}
    #endregion

    /// <summary>
    /// Handles a member response: replaces memberList and redraws the member and online tables, as
    /// the tail of showAll does. A null, wrongly typed or empty param leaves both tables unchanged,
    /// while memberList is still replaced.
    /// </summary>
    public void RefreshUIMember(object param)
	{
        memberList = param as List<ProtoGuild.GuildMembersItem>;
        if (memberList == null || memberList.Count <= 0)
        {
            return;
        }
        m_MemberTable.container.Clear();
        m_MemberTable.SetContents(memberList.ToArray());
        m_MemberTable.container.Reposition();
        UIScrollView tableView = m_MemberTable.container.transform.parent.GetComponent<UIScrollView>();
        tableView.SetDragAmount(0, 0, false);

        MessageList.Clear();

        for (int i = 0; i < memberList.Count; i++)
        {
            //只显示在线的成员和会长以及副会长
            if (memberList[i].online || memberList[i].positionId < (int)UnionPostType.ViceAlliancePresident)
            {
                MessageList.Add(memberList[i]);
            }
        }
        m_MessageTable.container.Clear();
        m_MessageTable.SetContents(MessageList.ToArray());
        m_MessageTable.container.Reposition();

        UIScrollView tableViews = m_MemberTable.container.transform.parent.GetComponent<UIScrollView>();
        tableView.SetDragAmount(0, 0, false);
    }

	private void CloseUnionCityFight()
	{
        // Called from the tab handlers, the close button and OnCloseComplete.
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnionCityFight.MODULE_ID, UnionCityFightModule.UI_ID_MAIN);
	}
	/// <summary>
	/// Replaces the construction rows. The funds label comes from UnionInfoManager, not from
	/// notify. param must be a List&lt;GuildBuildItem&gt;, or items.ToArray throws.
	/// </summary>
	public void Construction(object param)
	{
		items = param as List<ProtoGuild.GuildBuildItem>;
		m_confundLabel.text = UnionInfoManager.GetInstance().mGuildFunds.ToString();
         
		m_ConstructionTable.container.Clear();
		m_ConstructionTable.SetContents(items.ToArray());
		m_ConstructionTable.container.Reposition();
	}

    /// <summary>
    /// Writes the same value to both fund labels; notify.funds is not changed.
    /// </summary>
    public void SetMoney(int param)
    {
        m_confundLabel.text = param.ToString();
        m_fund.text = param.ToString();
    }

	/// <summary>
	/// For the row whose buildId equals key, applies panelData only when it is given. Every other
	/// row is refreshed from UnionInfoManager's builditems by its own buildId, with its row index i
	/// passed as the key. Rows that are not UnionConstructionTemplate are skipped.
	/// </summary>
	public void UpdateRewardState(int key,GuildBuildItem panelData)
	{
        for (int i = 0; i < m_ConstructionTable.container.Count; i++)
        {
            UnionConstructionTemplate conTemp = m_ConstructionTable.container.GetItem(i) as UnionConstructionTemplate;
            if (conTemp == null) continue;
            ProtoGuild.GuildBuildItem _Model = conTemp.GetData() as ProtoGuild.GuildBuildItem;
            if (_Model.buildId == key)
            {
                if (panelData != null)
                {
                    conTemp.UpdateRewardState(key, panelData);
                }
            }
            else
            {
                conTemp.UpdateRewardState(i, UnionInfoManager.GetInstance().builditems[_Model.buildId]);
            }
        }
	}

    public void RefreshDonateRed(object param)
	{
		var _GuildDonatePanelRespMessage = param as ProtoGuild.C1709_GuildDonatePanelRespMessage;
		// Example: maxUsed 5 and todayUsed 3 give 2, so the point on slot "6" shows; with
		// todayUsed 5 the result is 0 and the point hides.
		int numLast = _GuildDonatePanelRespMessage.maxUsed - _GuildDonatePanelRespMessage.todayUsed;
		GameObject op = m_FunctionList.transform.Find("6").gameObject;
		GameObject pit = op.transform.Find("Point").gameObject;
		NGUITools.SetActive(pit, numLast >= 1 ? true : false);

	}

    //捐献金券或者钻石
    public void PeopleOfferMoeny(object param)
    {
        var C1766 = param as ProtoGuild.C1766_GuildBuildUpRespMessage;   

        // Updates the money icon and amount from the build-up response.
        m_Montype.spriteName = CommonTools.GetTokenTypeSmallIcon(C1766.moneyType);
        m_Money.text = C1766.money.ToString();

        // 金券或钻石捐献 已经涉及转职所需（到此时版本号仍然大于等于转职 等级计算）
        if (GameMainRoleEnterManager.GetInstance().mServerProtoVersion > 11)
        {
            m_MoneLv.text = "<LV" + C1766.moneyLevel.ToString() + ">";
        }
    }


    /// <summary>
    /// 捐献扩大公会
    /// </summary>
    /// <param name="param"></param>
    public void PeopleUnionNum(object param)
    {
        var C1766 = param as ProtoGuild.C1766_GuildBuildUpRespMessage;
        // maxPeople is written into notify so later redraws and InvokePeopleChange see it. The
        // level is shown, but notify.level is not updated.
        notify.maxPeople = C1766.maxPeople;
        m_unionLevel.text = string.Format(ManualLangCommon.GetString(24401), C1766.guildLevel);
        m_member.text = notify.curPeople + "/" + notify.maxPeople;
    }

    public void PeoplePlus1(object param)
	{
        // param must be a numeric string, or int.Parse throws. This label is prefixed with string
        // 700008, unlike the format in showAll.
        notify.curPeople = int.Parse(param as string);
		m_member.text = ManualLangCommon.GetString(700008) + "  " + notify.curPeople + "/" + notify.maxPeople;
	}
	/// <summary>
	/// Redraws the position and money labels from notify only; param is not read.
	/// </summary>
	public void PeopleUnionMoney(object param)
	{
		m_MoneLv.text = "<LV" + notify.officeslv.ToString() + ">";
		m_PosName.text = "<" + UnionInfoManager.GetInstance().getPosNameById(notify.myPositionId) + ">";
		moffice.text = "[524E66][7B4051]<" + UnionInfoManager.GetInstance().getPosNameById(notify.myPositionId) + ">[-]" + ManualLangCommon.GetString(60240);
		m_Money.text = notify.money.ToString();
		m_Montype.spriteName = CommonTools.GetTokenTypeSmallIcon(notify.moneyType);
	}
	public void PeopleAlly(object param)
	{
		// Stores the name into notify, then shows it, or string 283 when it equals string.Empty.
		notify.guildAllyName = param as string;
		if (!notify.guildAllyName.Equals(string.Empty))
		{
			m_allianceLabel.text = notify.guildAllyName;
		}
		else
		{
			m_allianceLabel.text = ManualLangCommon.GetString(283);
		}
	}
	public void PeopleWar(object param)
	{
		// Same handling as PeopleAlly, for the war label.
		notify.guildWarName = param as string;
		if (!notify.guildWarName.Equals(string.Empty))
		{
			m_warLabel.text = notify.guildWarName;
		}
		else
		{
			m_warLabel.text = ManualLangCommon.GetString(283);
		}
	}

	public void SetName(object param)
	{
		// Only the label changes; notify.name keeps the old name until the next detail response.
		m_unionName.text = param as string;
	}

	/// <summary>
	/// Display settings for the UI framework: opens from top to center on the "main" layer, full
	/// screen.
	/// </summary>
	public override UIAnimatorType OpenAnim
	{
		get
		{
			return UIAnimatorType.TopToCenter;
		}
	}
	public override void OnOpenBegin()
	{
	}
	/// <summary>
	/// Unsubscribes showAll and closes the city-fight view so that neither outlives this panel.
	/// </summary>
	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		SDKConnecterRoot.OnSDKGroupChange -= showAll;
		CloseUnionCityFight();
	}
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
	/// <summary>
	/// Called when view closed
	/// </summary>
	public override void OnStop(object param = null)
	{
    
    }

	/// <summary>
	/// Same as the close button but without closing the city-fight view first; OnCloseComplete
	/// closes it afterwards.
	/// </summary>
	public void OnCloseClick()
	{
		SelfClose(null);
	}

}
