/*
 * Drives the guild information panel. It shows the C1700 guild detail response passed in at start
 * or on refresh, and for platform types 1 and 2 a group section whose single visible button
 * depends on the SDK group state and on the player's position id. It re-renders whenever
 * SDKConnecterRoot raises OnSDKGroupChange while the panel is open. Edits to the description,
 * leaving and recruiting are sent as guild requests to the game server.
 */
using UnityEngine;
using ProtoGuild;
using Albenor.Commons.Network;

public class UnionInfoUI : ASteinUIBase
{
    /// <summary>
    /// Replaced by the response passed to OnStart or RefreshUI.
    /// </summary>
    private ProtoGuild.C1700_GuildDetailRespMessage unionInfo = new C1700_GuildDetailRespMessage();

    private UILabel unionName;
    private UISprite unionCamp;
    private UILabel unionLevel;
    private UILabel unionBattle;
    private UILabel unionGroup;
    private UILabel memberNum;
    private UILabel leaderLabel;
    private UILabel fundLabel;
    private UILabel desLabel;

    private UIInput desInput;
    private UIButton saveGroupBtn;
    private UIButton saveDesBtn;

    private GameObject editGroupSprite;
    private GameObject editDesSprite;

    private GameObject confirmObj;

    private UISprite unionIcon;

    //QQ群
    private GameObject groupObj;
    private GameObject createSDKGroupBtn;
    private GameObject unBindSDKGroupBtn;
    private GameObject joinSDKGroupBtn;
    private GameObject wakeUpSDKGroupBtn;
    private UILabel groupNameLabel;

    public UnionInfoUI() { }

    /// <summary>
    /// Uses the buttons and edit sprite bound in OnPostWidgetAssemble, so assembly must have
    /// happened before this runs.
    /// </summary>
    public override void OnStart(object param = null)
    {
        unionInfo = param as C1700_GuildDetailRespMessage;
        NGUITools.SetActive(saveGroupBtn.gameObject, false);
        NGUITools.SetActive(saveDesBtn.gameObject, false);
        NGUITools.SetActive(editDesSprite.gameObject, true);
        showAll();
    }
    public override void OnOpenBegin()
    {

    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // The handler is removed again in OnCloseComplete, so group changes only redraw the panel
        // while it is open.
        SDKConnecterRoot.OnSDKGroupChange += showAll;
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

        SDKConnecterRoot.OnSDKGroupChange -= showAll;
    }

    public void RefreshUI(object param)
    {
        unionInfo = param as C1700_GuildDetailRespMessage;
        showAll();
    }

    /// <summary>
    /// opType is 1 to bind and 2 to unbind, and the current user's access token goes with the
    /// request.
    /// </summary>
    private void QQGroupBindQuery(bool bBind)
    {
        C1698_GuildGroupOpReqMessage data = new C1698_GuildGroupOpReqMessage();
        data.opType = bBind ? 1 : 2;
        data.accessToken = ClientUserData.CurUser.accessToken;

        ProtoGuild.C1698_GuildGroupOpReqMessage call = data;
        Notification message = GameServerHelper.GetInstance().GetMessage(1698);
        message.SetData<C1698_GuildGroupOpReqMessage>(call);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    private void showAll()
    {
        unionName.text = unionInfo.name;
        unionCamp.spriteName = CommonTools.GetCampIcon(unionInfo.campId);
        // The level is inserted into the format text with string.Format.
        unionLevel.text = string.Format(ManualLangCommon.GetString(24401), unionInfo.level);
        unionBattle.text = unionInfo.battleScore.ToString();
        // Members are shown as current over maximum, e.g. 18 of 30 reads "18/30".
        memberNum.text = unionInfo.curPeople + "/" + unionInfo.maxPeople;
        leaderLabel.text = unionInfo.chairmanName;
        fundLabel.text = unionInfo.funds.ToString();
        desLabel.text = unionInfo.info;
        desInput.value = unionInfo.info;
        unionIcon.spriteName = unionInfo.iconId;

        // The group section appears only for platform types 1 and 2 and is hidden for every other
        // type.
        if (SDKConnecterRoot.sPlatformType == 2 || SDKConnecterRoot.sPlatformType == 1)
        {
            groupObj.SetActive(true);
            // The group section title uses a different localized string for platform types 2 and
            // 1.
            groupNameLabel.text = (SDKConnecterRoot.sPlatformType == 2) ? ManualLangCommon.GetString(1001106) : ManualLangCommon.GetString(1001107);

            string sGroupName = string.Empty;
            // The state comes back as the return value and the group name through the out
            // parameter.
            int nGroupState = SDKConnecterRoot.GetSDKGroupState(out sGroupName);
            unionGroup.text = sGroupName;

            // All four group buttons are hidden first so that at most one is shown for the state
            // below.
            createSDKGroupBtn.SetActive(false);
            unBindSDKGroupBtn.SetActive(false);
            joinSDKGroupBtn.SetActive(false);
            wakeUpSDKGroupBtn.SetActive(false);

            // Handlers are assigned with = rather than +=, so calling showAll again replaces each
            // click handler instead of stacking them.
            switch (nGroupState)
            {
                case (int)DGDataType.DG_DATA_OUT:
                    // Only position id 0 gets the create button when there is no group yet; other
                    // positions see no button.
                    if (UnionInfoManager.GetInstance().mPositonID == 0)
                    {
                        createSDKGroupBtn.SetActive(true);
                        UIEventListener.Get(createSDKGroupBtn).onClick = (GameObject o) =>
                        {
                            // Platform 2 sends a bind request to the game server, platform 1 asks
                            // the SDK to create a group from the guild id, name and current server
                            // id, and the panel then closes either way.
                            if (SDKConnecterRoot.sPlatformType == 2)
                                QQGroupBindQuery(true);
                            else if (SDKConnecterRoot.sPlatformType == 1)
                                SDKConnecterRoot.CreateSDKGroup(unionInfo.id, unionInfo.name, ServerInfoHelper.GetInstance().CurServer.ServerId);
                            SelfClose();
                        };
                    }
                    break;
                case (int)DGDataType.DG_DATA_IN:
                    // For position id 0 a group in place offers unbind on platform 2 and wake-up
                    // on platform 1; other positions see no button.
                    if (UnionInfoManager.GetInstance().mPositonID == 0)
                    {
                        if (SDKConnecterRoot.sPlatformType == 2)
                        {
                            unBindSDKGroupBtn.SetActive(true);
                            UIEventListener.Get(unBindSDKGroupBtn).onClick = (GameObject o) =>
                            {
                                QQGroupBindQuery(false);
                                SelfClose();
                            };


                        }
                        else if (SDKConnecterRoot.sPlatformType == 1)
                        {
                            wakeUpSDKGroupBtn.SetActive(true);
                            UIEventListener.Get(wakeUpSDKGroupBtn).onClick = (GameObject o) =>
                            {
                                SDKConnecterRoot.WakeUpSDKGroup(unionInfo.id);
                            };
                        }

                    }
                    break;
                case (int)DGDataType.DG_DATA_HIDE:
                    // In this state position id 0 on platform 2 gets unbind; everyone else,
                    // including position id 0 on platform 1, gets the join button.
                    if (UnionInfoManager.GetInstance().mPositonID == 0 && SDKConnecterRoot.sPlatformType == 2)
                    {
                        unBindSDKGroupBtn.SetActive(true);
                        UIEventListener.Get(unBindSDKGroupBtn).onClick = (GameObject o) =>
                        {
                            QQGroupBindQuery(false);
                            SelfClose();
                        };

                    }
                    else
                    {
                        joinSDKGroupBtn.SetActive(true);
                        UIEventListener.Get(joinSDKGroupBtn).onClick = (GameObject o) =>
                        {
                            SDKConnecterRoot.JoinSDKGroup(unionInfo.id);
                            SelfClose();
                        };
                    }
                    break;
                default:
                    break;
            }
        }
        else
        {
            groupObj.SetActive(false);
        }


    }

    /// <summary>
    /// Binds widgets by GameObject name; the groupLabel widget fills unionGroup while QqQun fills
    /// groupNameLabel.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "saveGroupBtn":
                saveGroupBtn = (widget as SUIButtonWidget).button;
                break;
            case "saveDesBtn":
                saveDesBtn = (widget as SUIButtonWidget).button;
                break;
            case "unionName":
                unionName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "unionCamp":
                unionCamp = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "unionLevel":
                unionLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "unionBattle":
                unionBattle = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "groupLabel":
                unionGroup = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "numLabel":
                memberNum = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "leaderLabel":
                leaderLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "fundLabel":
                fundLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "desLabel":
                desLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "desInput":
                desInput = widget.widgetGo.GetComponent<UIInput>();
                // Submitting the description input sends it the same way the save button does.
                desInput.onSubmit.Add(new EventDelegate(OnSaveDesClick));
                break;
            case "editDesSprite":
                editDesSprite = widget.widgetGo;
                // Clicking the edit sprite focuses the description input.
                UIEventListener.Get(editDesSprite).onClick = clickDesEdit;
                break;

            case "union_icon":
                unionIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "QqQun":
                groupNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "group":
                groupObj = widget.widgetGo;
                break;
            case "createButton":
                createSDKGroupBtn = widget.widgetGo;
                break;
            case "UnBindButton":
                unBindSDKGroupBtn = widget.widgetGo;
                break;
            case "JoinButton":
                joinSDKGroupBtn = widget.widgetGo;
                break;
            case "WakeUpButton":
                wakeUpSDKGroupBtn = widget.widgetGo;
                break;
        }
    }

    private void clickDesEdit(GameObject go)
    {
        desInput.isSelected = true;
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override string DefaultLayer { get { return "main"; } }

    public override string Displayer { get { return "Main"; } }

    public override UIAnimatorType OpenAnim { get { return UIAnimatorType.CLICK_SHOW; } }

    public override void OnStop(object param = null)
    {
    }

    public void OnCloseClick()
    {
        SelfClose();
    }

    /// <summary>
    /// Edit type 1 carries the input's current text as content.
    /// </summary>
    public void OnSaveDesClick()
    {
        C1703_GuildDetailEditReqMessage call = new ProtoGuild.C1703_GuildDetailEditReqMessage();
        call.type = (1);
        call.content = desInput.value;
        Notification message = GameServerHelper.GetInstance().GetMessage(1703);
        message.SetData<C1703_GuildDetailEditReqMessage>(call);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    /// <summary>
    /// Edit type 0 is sent with no content set.
    /// </summary>
    public void OnSaveGroupClick()
    {
        C1703_GuildDetailEditReqMessage call = new ProtoGuild.C1703_GuildDetailEditReqMessage();
        call.type = (0);
        Notification message = GameServerHelper.GetInstance().GetMessage(1703);
        message.SetData<C1703_GuildDetailEditReqMessage>(call);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    /// <summary>
    /// The join interval is formatted with ConvertToHMS8 into the message; confirming calls
    /// OnConfirmClick, and the cancel button has no callback.
    /// </summary>
    public void OnLeaveClick()
    {
        string msg = string.Format(ManualLangCommon.GetString(496), CommonTools.ConvertToHMS8(unionInfo.joinInterval));
        AlertHelper.openAlert(ManualLangCommon.GetString(60110), msg, ManualLangCommon.GetString(12004), OnConfirmClick, ManualLangCommon.GetString(12005), null);
    }

    public void OnRecruitClick()
    {
        C1717_GuildRecruitReqMessage call = new C1717_GuildRecruitReqMessage();
        Notification message = GameServerHelper.GetInstance().GetMessage(1717);
        message.SetData<C1717_GuildRecruitReqMessage>(call);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    /// <summary>
    /// Sends a C1707 leave request with no fields set; the data argument from the alert is ignored.
    /// </summary>
    public void OnConfirmClick(object data)
    {
        C1707_GuildLeaveReqMessage call = new C1707_GuildLeaveReqMessage();
        Notification message = GameServerHelper.GetInstance().GetMessage(1707);
        message.SetData<C1707_GuildLeaveReqMessage>(call);
        GameServerHelper.GetInstance().SendMessage(message);
    }
}
