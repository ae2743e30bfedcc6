/*
 * Drives the newer tower panel, which has two modes in one window: a difficulty list built from a
 * C1645 select-panel message, and a climb view built from a C1646 panel message. OnStart passes
 * its param to both RefreshDifficult and RefreshDetail. Each one casts the param and returns
 * unless it is its own type, so one mode is shown and the other part is hidden. Widgets are bound
 * by name in OnPostWidgetAssemble, and item prefabs are set in ManualAssembleUI before any refresh
 * fills the containers. The tower and shop ids cached by the refreshes go into every request the
 * buttons send, and TowerDifficultTemplate sends the difficulty choice itself.
 */
using Albenor.Commons.Network;
using System.Collections.Generic;
using UnityEngine;


public class NewTowerUI : ASteinUIBase
{
    /// 挑战次数
    UILabel mTimesLabel;

    /// 难度选择界面
    GameObject mDifficultPart;
    /// <summary>
    /// Filled with TowerDifficultTemplate rows; its prefab must be set in ManualAssembleUI before
    /// RefreshDifficult calls SetContents.
    /// </summary>
    ContainerWidget mDifficultContain;
    UILabel mDifficultIntroLabel;

    /// 爬塔界面
    GameObject mDetailPart;
    UILabel mNameLabel;
    UILabel mGateLabel;
    UILabel mDescLabel;
    ContainerWidget mAwardContain;
    UILabel mFightLabel;
    UILabel mRecommendFightLabel;
    /// <summary>
    /// Holds ClimbingTowerGate items; RefreshGates moves the first three by hand after the
    /// container lays them out.
    /// </summary>
    ContainerWidget mGateContain;
    UIButton mSweepBtn;
    UISprite mSweepBtnSpr;
    /// <summary>
    /// Reset confirmation popup: opened by OnClickReset, closed by OnClickCloseConfirm and hidden
    /// again by every RefreshPanelInfo.
    /// </summary>
    GameObject mResetConfirmPanel;
    /// <summary>
    /// Added at runtime to the Consume widget; it shows the reset cost item when the confirm popup
    /// opens.
    /// </summary>
    CommonConsumeHelper mConsume;

    /// <summary>
    /// Set by either refresh from the server message; OnClickShop sends it as it is, so it stays 0
    /// until a message has been handled.
    /// </summary>
    int mShopID;
    /// <summary>
    /// Only RefreshDetail sets this; the sweep, enter, reset and gate reward requests all send it.
    /// </summary>
    int mTowerID;
    /// <summary>
    /// Reset cost cached by RefreshPanelInfo, so OnClickReset can show it without the message.
    /// </summary>
    ItemCell mResetGoods;

    public NewTowerUI()
	{
	}

    /// <summary>
    /// Called for each assembled widget and matched on the GameObject name; a name with no case is
    /// ignored, and a field whose widget never arrives stays null.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Times":
                {
                    mTimesLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "DifficultPart":
                {
                    mDifficultPart = widget.widgetGo;
                    break;
                }
            case "DifficultContain":
                {
                    mDifficultContain = widget as ContainerWidget;
                    break;
                }
            case "DifficultIntro":
                {
                    mDifficultIntroLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "DetailPart":
                {
                    mDetailPart = widget.widgetGo;
                    break;
                }
            case "DifficultName":
                {
                    mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "Gate":
                {
                    mGateLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "Desc":
                {
                    mDescLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "AwardContain":
                {
                    mAwardContain = widget as ContainerWidget;
                    break;
                }
            case "Fight":
                {
                    mFightLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "RecommendFight":
                {
                    mRecommendFightLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "GateContain":
                {
                    mGateContain = widget as ContainerWidget;
                    break;
                }
            case "SweepBtn":
                {
                    mSweepBtn = widget.widgetGo.GetComponent<UIButton>();
                    // The child sprite is kept apart from the button so RefreshPanelInfo can gray
                    // it as well as disable the button.
                    mSweepBtnSpr = widget.widgetGo.GetComponentInChildren<UISprite>();
                    break;
                }
            case "ResetConfirm":
                {
                    mResetConfirmPanel = widget.widgetGo;
                    break;
                }
            case "Consume":
                {
                    mConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                    mConsume.Init(false, true);
                    break;
                }
        }
    }

    /// <summary>
    /// Loads the three item templates and makes sure each has its item script before giving it to
    /// its container as the prefab.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        TowerDifficultTemplate diffTemplate = SteinGeneralUtils.EnsureComponent<TowerDifficultTemplate>(Module.LoadGameObject("DifficultTemplate"));
        mDifficultContain.SetPrefab(diffTemplate);

        ClimbingTowerAwardGoods goodsTemplate = SteinGeneralUtils.EnsureComponent<ClimbingTowerAwardGoods>(Module.LoadGameObject("RewardGoods"));
        mAwardContain.SetPrefab(goodsTemplate);

        ClimbingTowerGate gateTemplate = SteinGeneralUtils.EnsureComponent<ClimbingTowerGate>(Module.LoadGameObject("ClimbingTowerGate"));
        mGateContain.SetPrefab(gateTemplate);
    }

    public override string DefaultLayer { get { return "main"; } }

    public override string Displayer { get { return "Main"; } }

    public override bool FullScreen { get { return true; } }

    /// <summary>
    /// Both refreshes get the same param, and each ignores it unless it is its own message type.
    /// The item event is hooked after the refresh and removed in OnStop, which keeps one
    /// subscription per open.
    /// </summary>
    public override void OnStart(object param = null)
    {
        RefreshDifficult(param);
        RefreshDetail(param);

        mGateContain.container.OnItemEvent += ContainerItemEvent;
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
        mGateContain.container.OnItemEvent -= ContainerItemEvent;
    }

    public void OnClickClose()
    {
        SelfClose();
    }

    public void OnClickShop()
    {
        CommonTools.SendShopReq(mShopID);
    }

    /// 难度
    public void RefreshDifficult(object param)
    {
        // A null param or a message of another type leaves the panel as it is.
        if(param == null)
        {
            return;
        }

        ProtoClimb.C1645_ClimbSelectPanelRespMessage info = param as ProtoClimb.C1645_ClimbSelectPanelRespMessage;
        if(info == null)
        {
            return;
        }

        mShopID = info.shopId;

        // Difficulty mode shows the list part and hides the climb part, the reverse of
        // RefreshDetail.
        mDifficultPart.SetActive(true);
        mDetailPart.SetActive(false);

        mDifficultContain.SetContents(info.items.ToArray());
        mDifficultContain.container.Reposition();

        // Remaining tries are max minus used: with maxEnterCount 3 and enterCount 1, text 81002
        // gets 2 and 3.
        mTimesLabel.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(81002, false), (info.maxEnterCount - info.enterCount), info.maxEnterCount);
        mDifficultIntroLabel.text = CommonTools.General_Black + info.desc;
    }

    public void RefreshDetail(object param)
    {
        if (param == null)
        {
            return;
        }

        ProtoClimb.C1646_ClimbNewPanelRespMessage info = param as ProtoClimb.C1646_ClimbNewPanelRespMessage;
        if (info == null)
        {
            return;
        }

        mShopID = info.shopId;
        mTowerID = info.id;

        mDifficultPart.SetActive(false);
        mDetailPart.SetActive(true);

        mTimesLabel.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(81002, false), (info.maxEnterCount - info.enterCount), info.maxEnterCount);
        

        RefreshGates(info.rewardItems);

        // Text 81005 takes the tower name and remainDay as its two arguments.
        mNameLabel.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(81005, false), info.name, info.remainDay);

        string desc = ManualLangCommon.GetString(81011, false);
        // The description starts with text 81011 and adds one line per boss tip; when the tip list
        // is null or empty, text 81013 goes on the single extra line instead.
        if (info.bossTips == null || info.bossTips.Count <= 0)
        {
            desc += "\n";
            desc += ManualLangCommon.GetString(81013, false);
        }
        else
        {
            for (int i = 0; i < info.bossTips.Count; ++i)
            {
                desc += "\n";
                desc += info.bossTips[i];
            }
        }
        mDescLabel.text = CommonTools.General_Black + desc;

        // Layer, reward, power and sweep data come from panelItem; a null item leaves those
        // widgets unchanged.
        RefreshPanelInfo(info.panelItem);
    }

    /// refresh gate info and positions
    public void RefreshGates(List<ProtoClimb.RewardItem> gates)
    {
        // SetContents replaces the gates and Reposition lays them out first, so the fixed
        // positions set below override that layout.
        mGateContain.SetContents(gates.ToArray());
        mGateContain.container.Reposition();

        for (int i = 0; i < mGateContain.container.Count; i++)
        {
            ClimbingTowerGate gate = mGateContain.container.GetItem(i) as ClimbingTowerGate;
            // Items 0 to 2 are placed top to bottom at y 170, 15 and -165; a fourth or later item
            // keeps its container position.
            switch (i)
            {
                case 0:
                    {
                        gate.gameObject.transform.localPosition = new Vector3(0, 170, 0);
                        break;
                    }
                case 1:
                    {
                        gate.gameObject.transform.localPosition = new Vector3(0, 15, 0);
                        break;
                    }
                case 2:
                    {
                        gate.gameObject.transform.localPosition = new Vector3(0, -165, 0);
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Fired by gate items through the container. eventOp is sent as rewardId together with the
    /// current mTowerID, and ClimbingTowerGate raises the event with its own rewardId.
    /// </summary>
    public void ContainerItemEvent(int eventOp, ASUIItemBase item)
    {
        ProtoClimb.C0261_ClimbRewardPanelReqMessage msg = new ProtoClimb.C0261_ClimbRewardPanelReqMessage();
        msg.id = mTowerID;
        msg.rewardId = eventOp;
        // Message 261 carries the C0261 reward-panel request; the request methods below use the
        // same get, SetData, send pattern.
        Notification notification = GameServerHelper.GetInstance().GetMessage(261);
        notification.SetData<ProtoClimb.C0261_ClimbRewardPanelReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void RefreshPanelInfo(ProtoClimb.PanelNewItem data)
    {
        if(data == null)
        {
            return;
        }

        // Current and best layer share one label; they are formatted by 81006 and 81012 and joined
        // by two spaces.
        mGateLabel.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(81006, false), data.curLayer) + "  " + string.Format(ManualLangCommon.GetString(81012, false), data.maxLayer);
        List<ItemCell> cells = CommonTools.GetItemCell(data.goodsItem,true);
        // With no reward cells the award container is cleared, so rewards from an earlier refresh
        // don't stay on screen.
        if (cells == null || cells.Count <= 0)
        {
            mAwardContain.container.Clear();
        }
        else
        {
            mAwardContain.SetContents(cells.ToArray());
            mAwardContain.container.Reposition();
        }

        // The player's value comes from attribute 18 of the role player and is shown beside the
        // recommended battleScore from the message.
        mFightLabel.text = RoleCharacter.GetInstance().RolePlayer.GetAtt(18).ToString();
        mRecommendFightLabel.text = data.battleScore.ToString();

        // When canSweep is false the sweep sprite is grayed and the button is disabled; true
        // reverses both.
        ColorUtils.GraySprite(mSweepBtnSpr, !data.canSweep);
        mSweepBtn.isEnabled = data.canSweep;

        // Each refresh closes the reset popup and caches its cost item again.
        mResetConfirmPanel.SetActive(false);
        mResetGoods = CommonTools.GetItemCellForLite(data.resetGoodsItem);
    }

    public void OnClickSweep()
    {
        ProtoClimb.C0263_ClimbSweepReqMessage msg = new ProtoClimb.C0263_ClimbSweepReqMessage();
        msg.id = mTowerID;
        Notification notification = GameServerHelper.GetInstance().GetMessage(263);
        notification.SetData<ProtoClimb.C0263_ClimbSweepReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void OnClickEnter()
    {
        ProtoClimb.C0268_ClimbReqMessage msg = new ProtoClimb.C0268_ClimbReqMessage();
        msg.id = mTowerID;
        Notification notification = GameServerHelper.GetInstance().GetMessage(268);
        notification.SetData<ProtoClimb.C0268_ClimbReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    /// <summary>
    /// Opens the reset popup with the cached cost; no request is sent until OnClickConfirm.
    /// </summary>
    public void OnClickReset()
    {
        // 弹窗确认
        mResetConfirmPanel.SetActive(true);
        mConsume.SetItemCell(mResetGoods);
    }

    /// <summary>
    /// Sends the reset request (message 269) for mTowerID; the popup stays open until
    /// OnClickCloseConfirm or the next RefreshPanelInfo.
    /// </summary>
    public void OnClickConfirm()
    {
        ProtoClimb.C0269_ClimbResetReqMessage msg = new ProtoClimb.C0269_ClimbResetReqMessage();
        msg.id = mTowerID;
        Notification notification = GameServerHelper.GetInstance().GetMessage(269);
        notification.SetData<ProtoClimb.C0269_ClimbResetReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void OnClickCloseConfirm()
    {
        mResetConfirmPanel.SetActive(false);
    }
}

/// <summary>
/// One row of the difficulty list, filled from a ProtoClimb.DifficultItem; its select button asks
/// for confirmation and then sends message 1647 with the row's difficulty id.
/// </summary>
public class TowerDifficultTemplate : ASUIItemBase
{
    UISprite mIcon;
    UILabel mFightLabel;
    UILabel mRecordLabel;
    GameObject mBtn;
    UILabel mOpenLevelLabel;

    /// <summary>
    /// Copied from the item in SetContentImpl so ConfirmSelect can send it after the alert.
    /// </summary>
    int mDifficultID;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Icon":
                {
                    mIcon = widget.widgetGo.GetComponent<UISprite>();
                    break;
                }
            case "Fight":
                {
                    mFightLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "Record":
                {
                    mRecordLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "Btn":
                {
                    mBtn = widget.widgetGo;
                    break;
                }
            case "OpenLevel":
                {
                    mOpenLevelLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
        }
    }

    public override void SetContentImpl(object content)
    {
        // Content is cast with as and used at once, so only DifficultItem content is expected
        // here.
        ProtoClimb.DifficultItem data = content as ProtoClimb.DifficultItem;

        mDifficultID = data.id;
        mIcon.spriteName = data.iconId.ToString();

        string hardColor = string.Empty;
        // id values 0, 1 and 2 each pick one of three color tags for the power text; any other
        // value leaves the prefix empty, and the text keeps its default color.
        switch (id)
        {
            case 0:
                {
                    hardColor = "[1b801b]";
                    break;
                }
            case 1:
                {
                    hardColor = "[965c1f]";
                    break;
                }
            case 2:
                {
                    hardColor = "[ab3638]";
                    break;
                }
        }

        mFightLabel.text = hardColor + string.Format(ManualLangCommon.GetString(81008, false), data.battleScore);
        mRecordLabel.text = string.Format(ManualLangCommon.GetString(81009, false), data.roleMaxLayer, data.maxLayer);

        // When openLevel is above the player's level, the select button is hidden and a red 24003
        // text shows the needed level; at an equal level the row is open.
        if (data.openLevel > RoleCharacter.GetInstance().ActorModel.Level)
        {
            mBtn.SetActive(false);
            mOpenLevelLabel.text = "[ff0000]" + string.Format(ManualLangCommon.GetString(24003, false), data.openLevel);
        }
        else
        {
            mBtn.SetActive(true);
            mOpenLevelLabel.text = string.Empty;
        }
    }

    /// <summary>
    /// Opens a confirm alert with ConfirmSelect as its callback; only that callback sends the
    /// choice.
    /// </summary>
    public void OnClickSelect()
    {
        AlertHelper.openAlert(ManualLangCommon.GetString(60110, false), ManualLangCommon.GetString(81010, false), ManualLangCommon.GetString(12004, false),
            ConfirmSelect,  ManualLangCommon.GetString(12005, false));
    }

    /// <summary>
    /// The data argument is not read; the request carries mDifficultID from the last
    /// SetContentImpl.
    /// </summary>
    public void ConfirmSelect(object data)
    {
        ProtoClimb.C1647_ClimbNewSelectReqMessage msg = new ProtoClimb.C1647_ClimbNewSelectReqMessage();
        msg.id = mDifficultID;
        Notification notification = GameServerHelper.GetInstance().GetMessage(1647);
        notification.SetData<ProtoClimb.C1647_ClimbNewSelectReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
}
