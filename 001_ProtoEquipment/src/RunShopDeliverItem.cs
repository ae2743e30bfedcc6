/*
 * Shows one quest row for handing in goods or meeting a talk-to condition. SetContentImpl reads
 * the quest's first condition and stores questID. It then sets the icon, quality frame and
 * progress label, lights mDeliverPoint when the requirement is met, and switches the gather,
 * deliver, ask-for-help, already-helped and finished widgets by quest state. Each click handler
 * first asks the opened LoopQuestUI whether its reward is taken and stops with an alert if so.
 * Otherwise it processes, delivers or requests help for questID. ShowAlreadyHelp and
 * ShowFinishBtnState change the buttons later, and UpdateGoodsState recomputes the label from the
 * quest manager by questID.
 */
using LormeZa;
using System;
using Albenor.Commons.Network;
using UnityEngine;
using ProtoQuest;
using ProtoCommon;

public class RunShopDeliverItem : ASUIItemBase
{
    private UIGrid btnGrid;
    private UILabel desLbl;
    private UIIcon icon;
    private UISprite qualityFram;

    private GameObject helpDesObj;
    private GameObject getHelpObj;
    private GameObject deliverObj;

    public GameObject gatherObj;
    private GameObject finishObj;
    private UILabel level;
    private GameObject effect;
    private UISprite chip;
    private GameObject mDeliverPoint;

    #region fields

    /// <summary>
    /// Set in SetContentImpl; every handler and UpdateGoodsState use it to address or look up the
    /// quest again.
    /// </summary>
    public int questID;
    private bool isComplete;
    #endregion
    #region MonoBehaviour Life Circle

    /// <summary>
    /// Caches child widgets by GameObject name; unknown names fall through to the default case.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "frame":
                this.qualityFram = widget.widgetGo.GetComponent<UISprite>();
                break;

            case "icon":
                this.icon = widget.widgetGo.GetComponent<UIIcon>();
                break;

            case "desLbl":
                this.desLbl = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "1desLbl":
                this.helpDesObj = widget.widgetGo;
                break;

            case "BtnGrid":
                this.btnGrid = widget.widgetGo.GetComponent<UIGrid>();
                break;

            case "5FinishState":
                this.finishObj = widget.widgetGo;
                break;

            case "2GetHelpBtn":
                this.getHelpObj = widget.widgetGo;
                break;
            case "3deliverBtn":
                this.deliverObj = widget.widgetGo;
                break;
            case "4GatherBtn":
                this.gatherObj = widget.widgetGo;
                break;
            case "LEVEL":
                this.level = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "EFFECT":
                this.effect = widget.widgetGo;
                break;
            case "Chip":
                this.chip = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "DeliverPoint":
                this.mDeliverPoint = widget.widgetGo;
                break;
            default:
                break;
        }
    }
    #endregion

    #region DataBind&Refresh
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }

        // Any exception during binding is caught and logged, so the row may be left partly
        // updated.
        try
        {

            // Hidden first; each branch shows it again only when the requirement counts as met.
            mDeliverPoint.SetActive(false);

            TweenScale ts = GetComponent<TweenScale>();
            if (ts != null)
            {
                // Stops any scale tween on this row's own GameObject.
                ts.enabled = false;
            }

            RoleQuestItem item = content as RoleQuestItem;
            questID = item.questId;

            // Talk-to quests use the quest's own icon, a fixed blue frame and the condition
            // counters, and never show the help widgets.
            if (item.questBaseItem.questCondType == (int)QuestCondType.TalkTo)
            {
                icon.IconID = item.questBaseItem.questIconId;

                getHelpObj.SetActive(false);
                helpDesObj.SetActive(false);

                // Deliver shows the deliver button, DELIVER_OVERTIME shows the finished mark, and
                // any other state shows the gather button.
                switch (item.state)
                {
                    case ProtoQuest.QuestState.Deliver:
                        deliverObj.SetActive(true);
                        gatherObj.SetActive(false);
                        finishObj.SetActive(false);
                        break;
                    case ProtoQuest.QuestState.DELIVER_OVERTIME:
                        gatherObj.SetActive(false);
                        deliverObj.SetActive(false);
                        finishObj.SetActive(true);
                        break;
                    default:
                        gatherObj.SetActive(true);
                        deliverObj.SetActive(false);
                        finishObj.SetActive(false);
                        break;
                }

                // Re-lays out the button grid after the visibility changes.
                btnGrid.Reposition();

                RoleQuestConditionItem grqItem = item.roleQuestConditionItemList[0];


                // Example: condDes "Talk", curCondNum 1 and condNum 1 give "Talk (1/1)" and show
                // the deliver point; with curCondNum 0 the counter is wrapped in the red [ff0000]
                // tag instead.
                if (grqItem.curCondNum >= grqItem.condNum)
                {
                    desLbl.text = CommonTools.General_Black + (string.Format("{0} ({1}/{2})", grqItem.condDes, grqItem.curCondNum, grqItem.condNum));
                    mDeliverPoint.SetActive(true);
                }
                else
                {
                    desLbl.text = CommonTools.General_Black + string.Format("{0} [ff0000]({1}/{2})", grqItem.condDes, grqItem.curCondNum, grqItem.condNum);
                }

                CommonTools.SetQuality(qualityFram, (int)QualityType.Blue);

                // Returns so the goods branch below does not overwrite the talk-to display.
                return;
            }

            gatherObj.SetActive(false);
            helpDesObj.SetActive(false);

            // The already-helped marker shows when questId appears anywhere in the manager's
            // alreadyHelpQuest list.
            for (int i = 0; i < RoleCharacter.GetInstance().RolePlayer.questManager.alreadyHelpQuest.Count; ++i)
            {
                if (item.questId == RoleCharacter.GetInstance().RolePlayer.questManager.alreadyHelpQuest[i])
                {
                    helpDesObj.SetActive(true);
                }
            }


            switch (item.state)
            {
                case ProtoQuest.QuestState.Deliver:
                    getHelpObj.SetActive(false);
                    deliverObj.SetActive(true);
                    finishObj.SetActive(false);
                    break;
                case ProtoQuest.QuestState.DELIVER_OVERTIME:
                    getHelpObj.SetActive(false);
                    deliverObj.SetActive(false);
                    finishObj.SetActive(true);
                    break;
                // In-progress states show deliver, plus ask-for-help only when no help is recorded
                // yet.
                default:
                    if(!helpDesObj.activeSelf)
                    {
                        getHelpObj.SetActive(true);
                    }
                    deliverObj.SetActive(true);
                    finishObj.SetActive(false);
                    break;
            }

            // Once help is recorded, hides the help button whichever state was chosen above.
            if (helpDesObj.activeSelf)
            {
                getHelpObj.SetActive(false);
            }

            btnGrid.Reposition();

            RoleQuestConditionItem rqItem = item.roleQuestConditionItemList[0];
            // A condition without goods returns after the buttons are laid out, leaving icon,
            // frame and label as they were.
            if (rqItem.goodsItem == null)
                return;
            ItemCell ic = CommonTools.GetItemCellForLite(rqItem.goodsItem);

            icon.IconID = ic.data.imageId;

            CommonTools.SetQuality(qualityFram, ic.data.qualityType);
            CommonTools.SetGoodsLevel(level, ic);
            CommonTools.SetGoodsEffect(effect, ic.data.effectId);
            CommonTools.SetChipFlag(chip, ic);

            if (rqItem.goodsItem != null)
            {
                // Counts the goods the player holds, by the condition's goods id.
                int items = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(ic.data.goodsId,false,false);
                // Example: 5 needed and 6 held give "name (6/5)" plus the deliver point; 3 held
                // give a red "(3/5)".
                if (items >= ic.count)
                {
                    isComplete = true;
                    this.desLbl.text = CommonTools.General_Black + (string.Format("{0} ({1}/{2})", ic.data.name, items, ic.count));
                    mDeliverPoint.SetActive(true);
                }
                else
                {
                    isComplete = false;
                    this.desLbl.text = CommonTools.General_Black + string.Format("{0} [ff0000]({1}/{2})", ic.data.name, items, ic.count);

                    // In Deliver state a shortfall is shown as full, "name (5/5)" for 5 needed,
                    // with the deliver point on.
                    if (item.state == ProtoQuest.QuestState.Deliver)
                    {
                        this.desLbl.text = CommonTools.General_Black + (string.Format("{0} ({1}/{2})", ic.data.name, ic.count, ic.count));
                        mDeliverPoint.SetActive(true);
                    }
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log(e.ToString());
        }
    }
    

    #endregion

    #region UIEvent Handler

    public void GatherBtnOnClick()
    {
        // Takes opened UI 1 as LoopQuestUI; the gather, help and deliver handlers share this
        // check, so none acts once IsGetReaward is true.
        LoopQuestUI tip = (LoopQuestUI)OwnerModule.GetOpennedUi(1);
        if (tip.IsGetReaward() == true)
        {
            AlertHelper.Text(ManualLangCommon.GetString(58112), 3);
            return;
        }

        // Processes the quest, then closes both quest panels and the treasure main UI.
        RoleCharacter.GetInstance().RolePlayer.questManager.ProcessQuest(questID);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.UI_Main);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSumQuest.MOUDLE_ID, XBModuleDefine.DefineSumQuest.UI_LoopShop);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTreasure.MODULE_ID, XBModuleDefine.DefineTreasure.UI_MAIN);
    }

    public void GetHelpBtnOnClck()
    {
        LoopQuestUI tip = (LoopQuestUI)OwnerModule.GetOpennedUi(1);
        if (tip.IsGetReaward() == true)
        {
            AlertHelper.Text(ManualLangCommon.GetString(58112), 3);
            return;
        }

        // Sends request 596 with this row's quest id.
        C0596_QuestBusinessRecourseReqMessage message = new C0596_QuestBusinessRecourseReqMessage();
        message.questId = questID;
        Notification notification = GameServerHelper.GetInstance().GetMessage(596);
        notification.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void ShowAlreadyHelp()
    {
        // Switches the row from the ask-for-help button to the already-helped marker.
        getHelpObj.SetActive(false);
        helpDesObj.SetActive(true);
        btnGrid.Reposition();
    }

    public void ShowFinishBtnState()
    {
        // Hides every action widget and leaves only the finished mark.
        getHelpObj.SetActive(false);
        helpDesObj.SetActive(false);
        gatherObj.SetActive(false);
        deliverObj.SetActive(false);
        finishObj.SetActive(true);
        btnGrid.Reposition();

        //效果
        finishObj.transform.localScale = Vector3.one * 2.0f;
        // Tweens the mark from the doubled scale set just above back to normal over 0.2 seconds.
        TweenScale.Begin(finishObj, 0.2f, Vector3.one);
        // Refreshes the label and deliver point from the quest manager.
        UpdateGoodsState();
    }

    public void UpdateGoodsState()
    {
        // Hidden first, as in SetContentImpl; if questID no longer finds a quest, the point stays
        // hidden and the label keeps its text.
        mDeliverPoint.SetActive(false);
        RoleQuestItem item = RoleCharacter.GetInstance().RolePlayer.questManager.FindQuestById(this.questID);
        if (item == null)
            return;
        RoleQuestConditionItem rqItem = item.roleQuestConditionItemList[0];
        if (rqItem == null)
            return;

        // Applies the same talk-to and goods rules as SetContentImpl, but touches only the label
        // and the deliver point, not the buttons, icon or frame.
        if (item.questBaseItem.questCondType == (int)QuestCondType.TalkTo)
        {
            if (rqItem.curCondNum >= rqItem.condNum)
            {
                desLbl.text = CommonTools.General_Black + (string.Format("{0} ({1}/{2})", rqItem.condDes, rqItem.curCondNum, rqItem.condNum));
                mDeliverPoint.SetActive(true);
            }
            else
            {
                desLbl.text = CommonTools.General_Black + string.Format("{0} [ff0000]({1}/{2})", rqItem.condDes, rqItem.curCondNum, rqItem.condNum);
            }
            return;
        }

        RoleQuestConditionItem grqItem = item.roleQuestConditionItemList[0];
        if (grqItem.goodsItem == null)
            return;
        ItemCell ic = CommonTools.GetItemCellForLite(grqItem.goodsItem);
        if (grqItem.goodsItem != null)
        {
            int items = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(ic.data.goodsId,false,false);
            if (items >= ic.count)
            {
                isComplete = true;
                desLbl.text = CommonTools.General_Black + (string.Format("{0} ({1}/{2})", ic.data.name, items, ic.count));
                mDeliverPoint.SetActive(true);
            }
            else
            {
                isComplete = false;
                desLbl.text = CommonTools.General_Black + string.Format("{0} [ff0000]({1}/{2})", ic.data.name, items, ic.count);

                if (item.state == ProtoQuest.QuestState.Deliver)
                {
                    desLbl.text = CommonTools.General_Black + (string.Format("{0} ({1}/{2})", ic.data.name, ic.count, ic.count));
                    mDeliverPoint.SetActive(true);
                }
            }
        }
    }


    public void OnShowTips()
    {
        // Reads the bound content rather than the quest manager; only goods conditions open a tip.
        RoleQuestItem item = this._itemData as RoleQuestItem;
        RoleQuestConditionItem grqItem = item.roleQuestConditionItemList[0];
        if (grqItem.goodsItem != null)
        {
            ItemCell ic = CommonTools.GetItemCellForLite(grqItem.goodsItem);
            TipsUtils.OpenTips(TipsSource.None, ic);
        }
    }

    #endregion
    #region Internal Method

    protected override void OnInit()
    {
        base.OnInit();
        // Binds the row to the SumQuest module id.
        base.SetModule(XBModuleDefine.DefineSumQuest.MOUDLE_ID);
    }

    public void DeliverBtnOnClick()
    {
        LoopQuestUI tip = (LoopQuestUI)OwnerModule.GetOpennedUi(1);
        if (tip.IsGetReaward() == true)
        {
            AlertHelper.Text(ManualLangCommon.GetString(58112), 3);
            return;
        }

        // Sends the deliver request for questID with the fixed extra arguments shown.
        RoleCharacter.GetInstance().RolePlayer.questManager.SendDeliverQuest(questID, 3, false, 0);
    }
    #endregion
}
