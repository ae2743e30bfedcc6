/*
 * Drives a quest panel with two modes: one lists the player's own type-3 quests for delivery, the
 * other lists other players' help requests. OnStart picks the mode from the type of the response
 * message it receives. A help-panel response fills the help list at once. A data response only
 * stores counters and claim state, and OnOpenComplete builds the delivery list later.
 * OnPostWidgetAssemble captures widgets by object name and ManualAssembleUI binds row prefabs;
 * OnStart and every later method dereference those fields. Later server responses reach the public
 * Back and Update methods, which adjust cached counters and individual rows instead of rebuilding
 * the lists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class LoopQuestUI : ASteinUIBase
{
    private ContainerWidget shopHelpCon;
    private ContainerWidget deliveCon;
    private ContainerWidget moneyCon;
    private UIScrollView deliveScrollView;
    private SUILableWidget helpTimeLbl;
    private SUILableWidget helpOtherTimeLbl;
    private SUILableWidget finishTimeLbl;
    private SUILableWidget playerNameLbl;
    private SUILableWidget gangNameLbl;
    private SUILableWidget rewardMoneyLbl;
    private GameObject confirmPanelObj;
    private UIIcon confirmIcon;
    private UISprite confrimFrame;
    private UIIcon rewardIcon;
    private ContainerWidget rewardItemCon;
    private SUILableWidget helpOrDelLbl;

    /// <summary>
    /// Remaining ask-for-help count shown in helpTimeLbl; AskHelpBack lowers it by one and clamps
    /// it at zero.
    /// </summary>
    private int recourseTimes = 0;
    /// <summary>
    /// Remaining help-others count shown in helpOtherTimeLbl; HelpOtherBack subtracts one for each
    /// response.
    /// </summary>
    private int helpOtherTimes = 0;
    /// <summary>
    /// Completed count, shown with totalRewardTimes as a pair in finishTimeLbl;
    /// UpdateCompleteQuestBtnState adds one to it.
    /// </summary>
    private int curRewardTimes = 0;
    private int totalRewardTimes = 0;


    private GameObject nextRewardObj;
    private GameObject noneHelpObj;
    private GameObject getItemBtnObj;
    private GameObject jiaoHuoDesObj;
    private GameObject guideRewardObj;
  
    /// <summary>
    /// Set by OnStart; when true, OnOpenComplete keeps the help list that ShowHelpPanel built
    /// instead of building the delivery list.
    /// </summary>
    private bool openHelpPanel;
    private bool received;

    public override void OnStart(object param = null)
    {
        // With no parameter nothing is loaded, and openHelpPanel keeps whatever value it had
        // before.
        if (param == null)
            return;
        if(param is ProtoQuest.C0598_QuestBusinessHelpPanelRespMessage)
        {
            // ShowHelpPanel fills the help list here, and the flag then stops OnOpenComplete from
            // replacing it with delivery rows.
            this.ShowHelpPanel(param);
            openHelpPanel = true;
        }  
        else
        {
            ProtoQuest.C0599_QuestBusinessDataRespMessage respMsg = param as ProtoQuest.C0599_QuestBusinessDataRespMessage;
            openHelpPanel = false;
            // The already-asked quest list lives on the shared quest manager, and AskHelpBack
            // later appends to this same list.
            RoleCharacter.GetInstance().RolePlayer.questManager.alreadyHelpQuest = respMsg.alreadyRecourse;
            this.recourseTimes = respMsg.recourseTimes;
            this.helpOtherTimes = respMsg.remainHelpTimes;
            this.curRewardTimes = respMsg.curTimes;
            this.totalRewardTimes = respMsg.rewardTimes;
            // Without a reward item the reward container keeps its earlier rows until
            // OnCloseComplete clears them.
            if (respMsg.rewardItem != null)
            {
                this.rewardItemCon.SetContents(CommonTools.GetItemCell(respMsg.rewardItem).ToArray());
                
            }
            // The claim button is visible only while the reward is unclaimed.
            if (respMsg.received)
            {
                this.getItemBtnObj.SetActive(false);
            }
            else
            {
                this.getItemBtnObj.SetActive(true);
            }
            this.received = respMsg.received;

        }
    }

    /// <summary>
    /// Returns the claim state that OnStart recorded from the data response.
    /// </summary>
    public bool IsGetReaward()
    {
        return this.received;
    }

    /// <summary>
    /// Puts the shared containers into delivery mode: both lists are cleared, the player's type-3
    /// quests are listed in ascending state order, and the three counter labels are refreshed from
    /// the cached fields.
    /// </summary>
    void SetDeliverContents()
    {
        this.noneHelpObj.SetActive(false);
        this.shopHelpCon.container.Clear();
        this.deliveCon.container.Clear();
        List<ProtoQuest.RoleQuestItem> tmpList = RoleCharacter.GetInstance().RolePlayer.questManager.FindQuestByType(3);
        tmpList.Sort(SortCompareByState);//按状态进行排序
        this.deliveCon.SetContents(tmpList.ToArray());
        this.helpTimeLbl.lable.text = string.Format(ManualLangCommon.GetString(58103),this.recourseTimes);
        this.helpOtherTimeLbl.lable.text = string.Format(ManualLangCommon.GetString(58113),helpOtherTimes);
        this.finishTimeLbl.lable.text = string.Format(ManualLangCommon.GetString(58111), curRewardTimes,totalRewardTimes);
        deliveCon.container.Reposition();
        this.jiaoHuoDesObj.SetActive(false);
        
    }

    /// <summary>
    /// Replaces the reward preview with the item from a reward notification and lays it out again.
    /// </summary>
    public void UpdateRewardContents(object param)
    {
        ProtoQuest.C0592_QuestBusinessRewardNotifyMessage respMsg = param as ProtoQuest.C0592_QuestBusinessRewardNotifyMessage;
        this.rewardItemCon.SetContents(CommonTools.GetItemCell(respMsg.rewardItem).ToArray());
        this.rewardItemCon.container.Reposition();
    }

    //按状态进行排序
    public int SortCompareByState(ProtoQuest.RoleQuestItem a, ProtoQuest.RoleQuestItem b)
    {
        // Sorts by ascending state. For example, states 1 and 3 compare as -1, so the state-1
        // quest is listed first. Equal states return 0, and List.Sort does not keep their original
        // order.
        if (a.state > b.state)
            return 1;
        else if (a.state < b.state)
            return -1;
        else
            return 0;
    }

    /// <summary>
    /// Runs once per assembled widget. Each field is matched by game object name within the widget
    /// type, so a renamed object leaves its field null.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.data.type)
        {
            case SteinUIWidgetType.CONTAINER:
                if ("ShopHelpCon".Equals(widget.widgetGo.name))
                    this.shopHelpCon = widget as ContainerWidget;
                else if ("deliverCon".Equals(widget.widgetGo.name))
                {
                    this.deliveCon = widget as ContainerWidget;
                    // The scroll view sits on the container's parent; DelayShowGuide scrolls it to
                    // a guided row.
                    this.deliveScrollView = widget.widgetGo.transform.parent.GetComponent<UIScrollView>();
                }
                else if ("MoneyCon".Equals(widget.widgetGo.name))
                    this.moneyCon = widget as ContainerWidget;
                else if ("rewardCon".Equals(widget.widgetGo.name))
                    this.rewardItemCon = widget as ContainerWidget;
                break;
            case SteinUIWidgetType.LABEL:
                if ("helpNumTimeLbl".Equals(widget.widgetGo.name))
                    this.helpTimeLbl = widget as SUILableWidget;
                else if ("helpOtherNumTimeLbl".Equals(widget.widgetGo.name))
                    this.helpOtherTimeLbl = widget as SUILableWidget;
                else if("finishTimeLbl".Equals(widget.widgetGo.name))
                    this.finishTimeLbl = widget as SUILableWidget;
                else if("playerNameLbl".Equals(widget.widgetGo.name))
                    this.playerNameLbl = widget as SUILableWidget;
                else if ("gangNameLbl".Equals(widget.widgetGo.name))
                    this.gangNameLbl = widget as SUILableWidget;
                else if ("rewardMoneyLabel".Equals(widget.widgetGo.name))
                    this.rewardMoneyLbl = widget as SUILableWidget;
                else if ("helpOrDellbl".Equals(widget.widgetGo.name))
                    this.helpOrDelLbl = widget as SUILableWidget;
            break;
            // The name "rewardMoneyLabel" appears under both LABEL and COIN. Which field it sets
            // depends on the widget's type, not on its name.
            case SteinUIWidgetType.COIN:
                if ("ConfirmPanel".Equals(widget.widgetGo.name))
                    this.confirmPanelObj = widget.widgetGo;
                else if ("icon".Equals(widget.widgetGo.name))
                    this.confirmIcon = widget.widgetGo.GetComponent<UIIcon>();
                else if ("frame".Equals(widget.widgetGo.name))
                    this.confrimFrame = widget.widgetGo.GetComponent<UISprite>();
                else if ("rewardMoneyLabel".Equals(widget.widgetGo.name))
                    this.rewardIcon = widget.widgetGo.GetComponent<UIIcon>();
                else if ("NextRewardItem".Equals(widget.widgetGo.name))
                    this.nextRewardObj = widget.widgetGo;
                else if ("HelpNoneDesLbl".Equals(widget.widgetGo.name))
                    this.noneHelpObj = widget.widgetGo;

                else if ("jiaoHuoDes".Equals(widget.widgetGo.name))
                    this.jiaoHuoDesObj = widget.widgetGo;
                else if ("guideReward".Equals(widget.widgetGo.name))
                    this.guideRewardObj = widget.widgetGo;

                    break;
            case SteinUIWidgetType.BUTTON:
                if ("GetItemBtn".Equals(widget.widgetGo.name))
                {
                    this.getItemBtnObj = widget.widgetGo;
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Loads each named object, ensures the row component on it, and binds it as the prefab for one
    /// of the four containers; the containers must already be captured during assembly.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        RunShopDeliverItem itemPref = base.Module.LoadGameObject("RunShopDeliverItem").EnsureComponent<RunShopDeliverItem>();
        this.deliveCon.SetPrefab(itemPref);
        RunShopHelpItem itemPref2 = base.Module.LoadGameObject("RunShopHelpItem").EnsureComponent<RunShopHelpItem>();
        this.shopHelpCon.SetPrefab(itemPref2);
        SumMoneyItem itemPref3 = base.Module.LoadGameObject("MoneyItem").EnsureComponent<SumMoneyItem>();
        this.moneyCon.SetPrefab(itemPref3);
        SumQuestGoodsItem item4 = base.Module.LoadGameObject("Goods_item").EnsureComponent<SumQuestGoodsItem>();
        this.rewardItemCon.SetPrefab(item4);
    }
    public override string DefaultLayer
    {
        get { return "main"; }
    }
    public override string Displayer
    {
        get { return "Main"; }
    }

    public override int[] BackBgUI
    {
        get { return new int[] { 58, 0 }; }
    }
    public override void OnOpenBegin()
    {

    }

    /// <summary>
    /// In delivery mode this builds the list and sets the toggle label to string 58102, which
    /// DeliverOrHelpBtnOnClick compares against to detect the mode. Both modes hide the confirm
    /// panel and then check the guide.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        if (!this.openHelpPanel)
        {
            SetDeliverContents();
            nextRewardObj.SetActive(true);
            this.helpOrDelLbl.lable.text = ManualLangCommon.GetString(58102);
        }
        this.rewardItemCon.container.Reposition();
        this.deliveCon.container.Reposition();
        this.confirmPanelObj.SetActive(false);
        ShowPlayerGuide();
    }
    /// <summary>
    /// Checks guide 2022 step 3 first. Its finish callback re-enters this method, so step 4 can
    /// begin once step 3 is done. Step 4 starts through the delayed coroutine.
    /// </summary>
    private void ShowPlayerGuide()
    {
        if (PlayerGuideManager.GetInstance().GuideIsOpen(2022, 3))
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(guideRewardObj, () => ShowPlayerGuide(), 2022, 3);
        else if (PlayerGuideManager.GetInstance().GuideIsOpen(2022, 4))
            StartCoroutine(DelayShowGuide());
    }

    /// <summary>
    /// After 0.3 s, finds the first row whose quest condition type equals the guide's value and
    /// whose state is 3. It scrolls to that row and points the guide at the row's gather button,
    /// whose handler is passed as the guide action.
    /// </summary>
    IEnumerator DelayShowGuide()
    {
        yield return new WaitForSeconds(0.3f);
        PlayerGuideData _gData = PlayerGuideManager.GetInstance().GetPlayerGuide(2022, 4);
        for (int i = 0; i<deliveCon.container.Count; i++)
        {
            RunShopDeliverItem item = deliveCon.container.GetItem(i) as RunShopDeliverItem;
            if (int.Parse(_gData.value) == (item.GetData() as ProtoQuest.RoleQuestItem).questBaseItem.questCondType
                && (item.GetData() as ProtoQuest.RoleQuestItem).state == 3)
            {
                // Scroll fraction is the row id divided by the row count; for example, id 2 among
                // 8 rows gives 0.25.
                float offset = (float)item.id / (float)deliveCon.container.Count;
                Debug.LogError(offset);
                deliveScrollView.UpdateScrollbars();
                deliveScrollView.verticalScrollBar.value = offset;
                PlayerGuideManager.GetInstance().NewPlayerGuideEvent(item.gatherObj, item.GatherBtnOnClick, 2022, 4);
                break;
            }
        }
    }

    //关闭后刷新主城界面
    public override void OnCloseComplete()
    {
        // Clears the reward rows so a reopened panel that gets no reward item shows none, then
        // passes custom command 20 to the module.
        base.OnCloseComplete();
        this.rewardItemCon.container.Clear();
        base.Module.ProcessCustomCommand(20, true);
    }

    public override void OnStop(object param)
    {

    }

    /// <summary>
    /// Switches to help mode: hides the next-reward block, empties both lists, sets the toggle
    /// label to string 58116 and fills the help list from the response. When no row results, the
    /// empty hint is shown.
    /// </summary>
    public void ShowHelpPanel(object param)
    {
        this.nextRewardObj.SetActive(false);
        this.shopHelpCon.container.Clear();
        this.deliveCon.container.Clear();
        this.helpOrDelLbl.lable.text = ManualLangCommon.GetString(58116);
        ProtoQuest.C0598_QuestBusinessHelpPanelRespMessage respMsg = param as ProtoQuest.C0598_QuestBusinessHelpPanelRespMessage;
        this.shopHelpCon.SetContents(respMsg.items.ToArray());
        this.shopHelpCon.container.Reposition();
        if (this.shopHelpCon.container.Count <= 0)
            this.noneHelpObj.SetActive(true);
        else
            this.noneHelpObj.SetActive(false);
        
        // While this object is active, HelpOtherBack treats the panel as being in help mode.
        this.jiaoHuoDesObj.SetActive(true);


    }

   

    //协助他人（移除此条任务）
    public void HelpOtherBack(object param)
    {
        // Removes the rows whose role id and quest id both match the response.
        ProtoQuest.C0597_QuestBusinessHelpRespMessage respMsg = param as ProtoQuest.C0597_QuestBusinessHelpRespMessage;
        for (int i = 0;i < this.shopHelpCon.container.Count;i++)
        {
            RunShopHelpItem item = this.shopHelpCon.container.GetItem(i) as RunShopHelpItem;
            if ((item.GetData() as ProtoQuest.QuestBusinessHelpPanelItem).roleId == respMsg.roleId && 
                (item.GetData() as ProtoQuest.QuestBusinessHelpPanelItem).questId == respMsg.questId)
            {
                this.shopHelpCon.container.RemoveItem(i);
            }
        }

        // The count and its label drop by one per response, whether or not a row matched.
        this.helpOtherTimes--;
        this.helpOtherTimeLbl.lable.text = string.Format(ManualLangCommon.GetString(58113), this.helpOtherTimes);
        this.shopHelpCon.container.Reposition();
        if (jiaoHuoDesObj.activeInHierarchy)     //协助面板存在时
        {
            if (this.shopHelpCon.container.Count <= 0)
                this.noneHelpObj.SetActive(true);
            else
                this.noneHelpObj.SetActive(false);
        }
    }

    /// <summary>
    /// Hides the claim button once the server has answered the claim.
    /// </summary>
    public void GetRewardBack()
    {
        this.getItemBtnObj.SetActive(false);
    }

    /// <summary>
    /// Marks the delivered quest's row as finished and refreshes the goods state on every other
    /// row. It then adds one to the completed count; for example, 2/5 becomes 3/5.
    /// </summary>
    public void UpdateCompleteQuestBtnState(int questId)
    {
        for (int i = 0;i < this.deliveCon.container.Count; i++)
        {
            RunShopDeliverItem item = this.deliveCon.container.GetItem(i) as RunShopDeliverItem;
            if (questId == item.questID)
            {
                item.ShowFinishBtnState();
            }
            else
            {
                item.UpdateGoodsState();
            }
        }

        this.curRewardTimes++;
        this.finishTimeLbl.lable.text = string.Format(ManualLangCommon.GetString(58111), this.curRewardTimes, this.totalRewardTimes);


    }

    /// <summary>
    /// Records the quest in the shared already-asked list, marks its row, and lowers the remaining
    /// asks. The count is clamped at 0, so for example 0 stays 0 and the label never shows a
    /// negative number.
    /// </summary>
    public void AskHelpBack(object param)
    {
        ProtoQuest.C0596_QuestBusinessRecourseRespMessage respMsg = param as ProtoQuest.C0596_QuestBusinessRecourseRespMessage;
        RoleCharacter.GetInstance().RolePlayer.questManager.alreadyHelpQuest.Add(respMsg.questId);
        for (int i = 0; i< this.deliveCon.container.Count; i++)
        {
            RunShopDeliverItem item = this.deliveCon.container.GetItem(i) as RunShopDeliverItem;
            if (respMsg.questId == item.questID)
                item.ShowAlreadyHelp();
        }
        this.recourseTimes--;
        if (this.recourseTimes <= 0)
            this.recourseTimes = 0;
        this.helpTimeLbl.lable.text = string.Format(ManualLangCommon.GetString(58103), this.recourseTimes);

    }

    public void ConfirmHelpBtnOnClick()
    {
        
    }

    /// <summary>
    /// Sends an empty reward request as message 594. The button stays visible until GetRewardBack
    /// runs.
    /// </summary>
    public void GetItemBtnOnClick()
    {
        ProtoQuest.C0594_QuestBusinessRewardReqMessage tmpMsg = new ProtoQuest.C0594_QuestBusinessRewardReqMessage();
        var msg = GameServerHelper.GetInstance().GetMessage(594);
        msg.SetData(tmpMsg);
        GameServerHelper.GetInstance().SendMessage(msg);
    }


    /// <summary>
    /// The mode is read from the toggle label's text. In delivery mode this asks the server for the
    /// help list as message 598; in help mode it switches back to delivery locally with no server
    /// call.
    /// </summary>
    public void DeliverOrHelpBtnOnClick()
    {
        if (this.helpOrDelLbl.lable.text.Equals(ManualLangCommon.GetString(58102)))
        {
            ProtoQuest.C0598_QuestBusinessHelpPanelReqMessage reqMsg = new ProtoQuest.C0598_QuestBusinessHelpPanelReqMessage();
            var msg = GameServerHelper.GetInstance().GetMessage(598);
            msg.SetData(reqMsg);
            GameServerHelper.GetInstance().SendMessage(msg);
        }
        else
        {
            this.helpOrDelLbl.lable.text = ManualLangCommon.GetString(58102);
            this.shopHelpCon.container.Clear();
            SetDeliverContents();
            this.nextRewardObj.SetActive(true);
        }
    }
   

}
