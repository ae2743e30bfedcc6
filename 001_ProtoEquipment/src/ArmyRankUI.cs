/*
 * Runs the full-screen rank panel: a scrolling row of ranks, the shown rank's name and battle
 * score, the conditions and cost for the next rank, and an attribute comparison. OnStart reads the
 * server's grade response, resolves the current and next rank through the shared rank manager and
 * paints the rank row. OnOpenComplete then fills the middle part and may start guide steps that
 * rely on the condition rows it has just built. The owning module later calls UpgradeSuccess or
 * UpdateMidPartInfo to redraw, and item-count events keep the cost display current.
 */
using System.Collections.Generic;
using Albenor.Commons.Network;
using UnityEngine;

/// <summary>
/// 军衔
/// </summary>
public partial class ArmyRankUI : ASteinUIBase
{
    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Main"; } }
    public override bool FullScreen{get { return true; } }

    // Item&Tabs 组织列表
    private ContainerWidget mContain;
    private GameObject attributeItemTemplate;
    private GameObject conditionItemTemplate;
    private UIGrid mAttributeGrid;
    private UIGrid mConditionGrid;
    private GameObject mConditionPanel;
    private GameObject mTopDesObj;
    private CommonConsumeHelper mUpgradeConsume;
    private CommonCurrencyHelper currencyHelper;

    // Upgrade消耗/描述 
    private GameObject mUpgradePanel;
    private UILabel mGradeName;
    private UILabel mFightLabel;
    private UIButton mUpgradeButton;
    private GameObject mCloseBtn;
    /// <summary>
    /// UpgradeSuccess sets mNextItem to null at the top rank; mCurrItem may be null when the
    /// response grade has no table entry, and the middle part then shows the next rank instead.
    /// </summary>
    int mNextGradeId;
    ProtoGrade.GradeDataItem mNextItem;
    ProtoGrade.GradeDataItem mCurrItem;
    ProtoGrade.C0771_GradeRespMessage mMsg0771;
    /// <summary>
    /// False until the first OnStart has run; later OnStart calls made while it is true redraw the
    /// middle part themselves, while on the first open OnOpenComplete does it. CloseBtnOnClick
    /// resets it.
    /// </summary>
    bool openEdUI = false;
    #region 生命周期
    public override void OnStart(object param = null)
    {
        // With no response message the panel keeps whatever state it already had.
        if (param == null) return;
        mMsg0771 = param as ProtoGrade.C0771_GradeRespMessage;
        mCurrItem = ArmyRankManager.GetInst().GetArmyRankDataById(mMsg0771.gradeId);
        mNextGradeId = mMsg0771.gradeId + 1;
        // When the current entry is missing, the next id is looked up anyway; otherwise it is
        // looked up only while it does not pass the maximum, so grade 9 of max 10 looks up 10, but
        // grade 10 looks up nothing.
        if (mCurrItem == null || mNextGradeId <= mCurrItem.maxGradeId)
        {
            mNextItem = ArmyRankManager.GetInst().GetArmyRankDataById(mNextGradeId);
        }
        if (mNextItem != null && openEdUI)
        {
            UpdateMidPartInfo(mNextItem);
        }
        openEdUI = true;
        int index = 0;
        List<ProtoGrade.GradeDataItem> items = ArmyRankManager.GetInst().GetArmyRankData();
        // Existing child slots of the container are paired with ranks by position; slots beyond
        // the rank count are hidden, and ranks beyond the slot count are not shown.
        foreach (Transform _trans in mContain.widgetGo.transform)
        {
            if (index >= items.Count)
            {
                _trans.gameObject.SetActive(false);
                continue;
            }
            ProtoGrade.GradeDataItem item = items[index++];

            _trans.gameObject.SetActive(true);
            UISprite icon = _trans.Find("Icon").GetComponent<UISprite>();
            UISprite bg = _trans.Find("BG").GetComponent<UISprite>();
            UILabel name = _trans.Find("Name").GetComponent<UILabel>();
            GameObject foc = _trans.Find("Focus").gameObject;
            GameObject lineBg = _trans.Find("LineBg").gameObject;
            GameObject lineFg = _trans.Find("LineBg/Line").gameObject;
            name.text = item.gradeName;
            icon.spriteName = item.gradeId.ToString();

            foc.SetActive(false);
            ColorUtils.GraySprite(bg,false);
            ColorUtils.GraySprite(icon,false);
            // The connecting line is hidden on the last rank, which has no next rank to link to.
            lineBg.SetActive(item.gradeId != items[items.Count - 1].gradeId);
            lineFg.SetActive(false);

            // With current rank 3, ranks 1 and 2 show the filled line, rank 3 shows the focus
            // marker, and ranks 4 and up are grayed.
            if (item.gradeId < ArmyRankManager.GetInst().curArmyRankID)
            {
                lineFg.SetActive(true);
            }
            else if (item.gradeId > ArmyRankManager.GetInst().curArmyRankID)
            {
                // 图标为灰色
                // bg图标为灰色
                // 两个Line为灰色
                ColorUtils.GraySprite(bg,true);
                ColorUtils.GraySprite(icon,true);
            }
            else
            {
                // 图标为亮色
                // bg图标为亮度色
                // 两个Line为灰色
                foc.SetActive(true);
            }
        }
        // Scrolls horizontally to grade over rank count, so grade 5 of 20 ranks gives 0.25.
        mContain.widgetGo.transform.parent.GetComponent<UIScrollView>().SetDragAmount((mMsg0771.gradeId * 1f) / ArmyRankManager.GetInst().GetArmyRankData().Count, 0,
                                   false);
    }
    public override void OnStop(object param = null) { }

    public override void OnOpenBegin() { }
    public override int[] BackBgUI {
        get
        {
            return new int[] 
                { 
                    11,
                    0
                };
        }
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_MAIN, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLeadingRole.MODULE_ID, XBModuleDefine.DefineLeadingRole.UI_TITLE, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLungCard.MOUDLE_ID, XBModuleDefine.DefineLungCard.UI_Main, null);
        // Subscribed here and removed in OnCloseComplete, so the cost display follows item-count
        // changes only while the panel is open.
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt += RefreshItemEvent;
        if (currencyHelper != null)
        {
            currencyHelper.Init();
        }
        // Builds the condition rows first; the guide check below finds the second row's GoButton
        // by child index 1, so the rows must already exist.
        UpdateMidPartInfo(mNextItem);
        // Guide 2007 step 3 points at the second condition's go button only when that condition
        // has a destination and the server marks it unmet; the guide's action runs Goto for that
        // destination.
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2007, 3) &&
            mNextItem.condItem.Count > 1 && mNextItem.condItem[1].proceedId > 0)
        {
            var item = mMsg0771.condItem.Find((i) => i.condType == mNextItem.condItem[1].condType);
            if (item != null && !item.result)
            {
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mConditionGrid.GetChild(1).Find("GoButton").gameObject,
                    () => Goto(mNextItem.condItem[1].proceedId), 2007, 3);
            }
        }
        if (PlayerGuideManager.GetInstance().GetPlayerGuide(XBModuleDefine.DefinePlayerGuide.ArmyRankUpgrade, 1) != null)
        {
            // The upgrade guide step starts only when no condition in the response is unmet; it
            // flags client condition "6" as reached and points at the upgrade button.
            var unfinished = mMsg0771.condItem.Find((o) => !o.result);
            if (unfinished == null)
            {
                PlayerGuideManager.GetInstance().SetGuideConditionReached(PlayerGuideManager.GuideType.CustomClient, "6", true);
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mUpgradeButton.gameObject, LevelUpBtnOnClick, XBModuleDefine.DefinePlayerGuide.ArmyRankUpgrade, 1);
            }
        }
    }

    public void OpenCloseGuide()
    {
        // Step 2 of the upgrade guide, started by the module's command 11, targets the close
        // button.
        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mCloseBtn, CloseBtnOnClick, XBModuleDefine.DefinePlayerGuide.ArmyRankUpgrade, 2);
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // If the guide module's screen 0 is open, that module is sent command 1.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 1, null);
        }
        RoleCharacter.GetInstance().RolePlayer.itemManager.itemNumChangeEvt -= RefreshItemEvent;
    }
    #endregion 生命周期

    #region 组装网格
    protected override void ManualAssembleUI()
    {
        //EDITOR_AUTO_ASSEMBLE_UI_V2_START
        base.ManualAssembleUI();
        //EDITOR_AUTO_ASSEMBLE_UI_V2_END
    }
    #endregion 组装网格

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "AttributeItemTemplate":
                {
                    attributeItemTemplate = widget.widgetGo;
                }
                break;
            case "ConditionItemTemplate":
                {
                    conditionItemTemplate = widget.widgetGo;
                }
                break;
            case "AttributeGrid":
                {
                    mAttributeGrid = widget.widgetGo.GetComponent<UIGrid>();
                }
                break;
            case "ConditionGrid":
                {
                    mConditionGrid = widget.widgetGo.GetComponent<UIGrid>();
                }
                break;
            case "ConditionPanel":
                {
                    mConditionPanel = widget.widgetGo;
                }
                break;
            case "Contain":
                {
                    mContain = widget as ContainerWidget;
                    // Soft clipping on the parent panel fades rank slots at the edges of the
                    // scroll view.
                    widget.widgetGo.transform.parent.GetComponent<UIPanel>().clipping = UIDrawCall.Clipping.SoftClip;
                }
                break;
            case "UpgradeGoods":
                {
                    mUpgradeConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
                    mUpgradeConsume.Init(true,true);
                }
                break;
            case "money_component":
                {
                    currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                }
                break;
            case "TopDesLbl":
                {
                    mTopDesObj = widget.widgetGo;
                }
                break;
            case "fight_num_label":
                {
                    mFightLabel = (widget as SUILableWidget).lable;
                }
                break;
            case "Name":
                {
                    mGradeName = (widget as SUILableWidget).lable;
                }
                break;
            case "UpgradeButton":
                {
                    mUpgradeButton = (widget as SUIButtonWidget).button;
                }
                break;
            case "Exit":
                {
                    mCloseBtn = widget.widgetGo;
                }
                break;
        }
    }

    public void UpgradeSuccess(int curGrade)
    {
        mCurrItem = ArmyRankManager.GetInst().GetArmyRankDataById(curGrade);
        // Below the maximum, the next rank is loaded and the middle part redrawn; at the maximum,
        // the next item is cleared and the panel closes itself.
        if (mCurrItem.gradeId < mCurrItem.maxGradeId)
        {
            mNextItem = ArmyRankManager.GetInst().GetArmyRankDataById(curGrade + 1);
            UpdateMidPartInfo(mNextItem);
        }
        else
        {
            mNextItem = null;
            SelfClose(null);
        }        
    }

    public void UpdateMidPartInfo(object param)
    {
        // The param must be a grade data item or null; casting any other type throws.
        ProtoGrade.GradeDataItem item = (ProtoGrade.GradeDataItem) param;
        UpdateImmortalInfo(item, mCurrItem);
    }

    private void UpdateImmortalInfo(ProtoGrade.GradeDataItem nextItem, ProtoGrade.GradeDataItem currItem)
    {
        // Shows the current rank, or the next one when there is no current entry.
        ProtoGrade.GradeDataItem item = currItem == null ? nextItem : currItem;
        mGradeName.text = item.gradeName;
        // At or above the highest rank id, the top description replaces the condition panel; below
        // it, the reverse.
        mTopDesObj.SetActive(item.gradeId >= ArmyRankManager.GetInst().GetArmRankLength());
        mConditionPanel.gameObject.SetActive(item.gradeId < ArmyRankManager.GetInst().GetArmRankLength());
        mFightLabel.text = item.battleScore.ToString();
        // Condition rows are rebuilt on each redraw from the next rank's requirements, and each is
        // matched to the server's status by condition type; an unmatched type passes null and
        // shows as unmet.
        mConditionGrid.DestroyChildren();
        if (nextItem != null)
        {
            SetUpgradePanel(nextItem.gradeId, nextItem.goodsNumItem);
            //填充
            List<ProtoGrade.GradeCondItem> conditions = mMsg0771.condItem;
            foreach (var condItem in nextItem.condItem)
            {
                var temp = conditions.Find((i) => i.condType == condItem.condType);
                AddConditionItem(mConditionGrid, condItem, temp);
            }
        }
        else
        {
            // Passing grade 0 hides the upgrade button and cost whenever the current rank id is 0
            // or more.
            SetUpgradePanel(0,null);
        }
        
        mConditionGrid.Reposition();

        // Attributes of both ranks are merged by type: item2 holds the next rank's entry and item1
        // the current one, so a type found in only one rank still gets a row, with the other side
        // counted as 0.
        List<AttributePair> attributeTotals = new List<AttributePair>();
        if (nextItem != null && nextItem.attrItem != null)
        {
            foreach (var attriItem in nextItem.attrItem)
            {
                AttributePair temp = attributeTotals.Find((i) => i.attriType == attriItem.attriType);
                if (temp == null)
                {
                    temp = new AttributePair(attriItem.attriType);
                    attributeTotals.Add(temp);
                }
                temp.item2 = attriItem;
            }
        }
        if (currItem != null && currItem.attrItem != null)
        {
            foreach (var attriItem in currItem.attrItem)
            {
                AttributePair temp = attributeTotals.Find((i) => i.attriType == attriItem.attriType);
                if (temp == null)
                {
                    temp = new AttributePair(attriItem.attriType);
                    attributeTotals.Add(temp);
                }
                temp.item1 = attriItem;
            }
        }
        mAttributeGrid.DestroyChildren();
        for (int i = 0; i < attributeTotals.Count; i++)
        {
            var item2 = attributeTotals[i];
            AddAttributeItem(mAttributeGrid, item2);
        }
        mAttributeGrid.Reposition();
    }

    private void SetUpgradePanel(int gradeId,List<ProtoGoodsCommon.GoodsBaseNumItem> list )
    {
        // There is nothing to upgrade when the current rank id reaches the rank count or the
        // target grade is not above it, for example current 5 and target 5.
        if (ArmyRankManager.GetInst().curArmyRankID >= ArmyRankManager.GetInst().GetArmyRankData().Count ||
            gradeId <= ArmyRankManager.GetInst().curArmyRankID)
        {
            mUpgradeConsume.gameObject.SetActive(false);
            mUpgradeButton.gameObject.SetActive(false);
            return;
        }

        // An empty cost list still allows upgrading, but without a cost display.
        if (list.Count <= 0)
        {
            mUpgradeConsume.gameObject.SetActive(false);
            mUpgradeButton.gameObject.SetActive(true);
            return;
        }
        
        //目前仅有一种消耗
        mUpgradeConsume.gameObject.SetActive(true);
        mUpgradeButton.gameObject.SetActive(true);
        ItemCell cell = CommonTools.GetItemCell(list[0]);
        mUpgradeConsume.SetItemCell(cell);
    }

    private void AddAttributeItem(UIGrid grid, AttributePair p1)
    {
        // Each row is a copy of the attribute template added to the grid; its children are filled
        // by name, and any other child stays as the template has it.
        GameObject item = grid.AddItemToTable(attributeItemTemplate, "Attribute", false);
        item.SetActive(true);
        for (int i = 0; i < item.transform.childCount; i++)
        {
            Transform child = item.transform.GetChild(i);
            switch (child.name)
            {
                case "AttributeName":
                    {
                        child.GetComponent<UILabel>().text=XBActorCommon.PropertyDefine.GetAttName(p1.attriType, false);
                    }
                    break;
                case "AttributeValue":
                    {
                        string percent = CommonTools.IsAttrShowPercent(p1.attriType) ? "%" : string.Empty;
                        int value = p1.item1 != null ? p1.item1.attriValue : 0;
                        child.GetComponent<UILabel>().text = string.Format("{0}{1}", value, percent);
                    }
                    break;
                case "AddedValue":
                    {
                        string percent = CommonTools.IsAttrShowPercent(p1.attriType) ? "%" : string.Empty;
                        int value1 = p1.item1 != null ? p1.item1.attriValue : 0;
                        int value2 = p1.item2 != null ? p1.item2.attriValue : 0;
                        // With current 100 and next 150, the row reads "100" and "+50"; a
                        // percentage type adds "%", and a next value that is not above the current
                        // one leaves the added label empty.
                        int value = value2 > value1 ? value2 - value1 : 0;
                        if (value > 0)
                        {
                            child.GetComponent<UILabel>().text = string.Format("+{0}{1}[-]", value, percent);
                        }
                        else
                        {
                            child.GetComponent<UILabel>().text = string.Empty;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }
    private void AddConditionItem(UIGrid grid, ProtoGrade.GradeCondDataItem condItem, ProtoGrade.GradeCondItem item)
    {
        GameObject _item = grid.AddItemToTable(conditionItemTemplate, "Condition", false);
        _item.SetActive(true);
        for (int i = 0; i < _item.transform.childCount; i++)
        {
            Transform child = _item.transform.GetChild(i);
            switch (child.name)
            {
                case "Content":
                    {
                        var content = string.Empty;
                        // Met conditions get the shared black color prefix, while unmet or missing
                        // status gets the fixed color tag.
                        if (item != null && item.result)
                        {
                            content = CommonTools.General_Black + condItem.detail;
                        }
                        else
                        {
                            content = "[e00000]" + condItem.detail;
                        }
                        child.GetComponent<UILabel>().text = content;
                    }
                    break;
                case "State":
                    {
                        if (item != null && item.result)
                        {
                            // Met conditions also show localized text 46004 in its own color;
                            // others leave the state label empty.
                            child.GetComponent<UILabel>().text = "[106500]" + ManualLangCommon.GetString(46004, false);
                        }
                        else
                        {
                            child.GetComponent<UILabel>().text = string.Empty;
                        }
                    }
                    break;
                case "GoButton":
                    {
                        // && binds before ||, so the go button hides when the condition is met or
                        // has no destination id.
                        if (item != null && item.result || condItem.proceedId <= 0)
                        {
                            child.gameObject.SetActive(false);
                        }
                        else
                        {
                            child.gameObject.SetActive(true);
                            // Clicking closes this panel and the role module's background screen,
                            // then sends the go-to request for this condition.
                            UIEventListener.Get(child.gameObject).onClick = delegate(GameObject button)
                            {
                                SelfClose();
                                SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLeadingRole.MODULE_ID,
                                    XBModuleDefine.DefineLeadingRole.UI_BG);
                                Goto(condItem.proceedId);
                            };
                        }
                    }
                    break;
            }
        }
    }

    private void RefreshItemEvent(ItemCellUpdateType type, ItemCell cell)
    {
        if (cell == null || mNextItem == null)
        {
            return;
        }
        var goodItems = mNextItem.goodsNumItem;
        if (goodItems == null || goodItems.Count <= 0)
        {
            return;
        }
        // Only a change to the next rank's first cost item refreshes the cost display; other items
        // are ignored.
        if (cell.data.goodsId == goodItems[0].item.commonItem.goodsId)
        {
            mUpgradeConsume.SetItemCell(CommonTools.GetItemCell(goodItems[0]));
        }
    }

    public void CloseBtnOnClick()
    {
        // Resetting the flag makes the next OnStart leave the middle part to OnOpenComplete.
        openEdUI = false;
        SelfClose();
    }

    public void Goto(int processId)
    {        
        // Sends message 1021 carrying the destination id, then closes the panel.
        ProtoProceed.C1021_ProceedGoReqMessage proceedGoReqMessage = new ProtoProceed.C1021_ProceedGoReqMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(1021);
        proceedGoReqMessage.goId = processId;
        notification.SetData(proceedGoReqMessage);
        GameServerHelper.GetInstance().SendMessage(notification);
        SelfClose();
    }

    public void LevelUpBtnOnClick()
    {
        // Sends an empty message 772 and changes nothing locally; the panel redraws only when the
        // module's command 0 calls UpgradeSuccess.
        ProtoGrade.C0772_GradeLevelUpReqMessage msg = new ProtoGrade.C0772_GradeLevelUpReqMessage();
        Notification notification = GameServerHelper.GetInstance().GetMessage(772);
        notification.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notification);
    }
}
