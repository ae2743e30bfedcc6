/*
 * Runs a daily gold quest panel with close, fast-finish and give-up buttons, labels for quest and
 * reward text, and a reward container. OnPostWidgetAssemble sorts widgets into fields by type and
 * name. ManualAssembleUI then gives the container a DailyQuestItem prefab, and OnOpenBegin re-lays
 * the button grid, so both fields must be set by then. Closing always sends custom command 20 to
 * the module before SelfClose.
 */
using System;
using UnityEngine;

using Albenor.Commons.Network;
using System.Text;





public class DailyGoldQuestUI : ASteinUIBase
{

    private UILabel questNameLbl;//任务名字
    private UILabel questCompleteDesLbl;//完成后的说明
    private UILabel expNumLbl;//经验值
    private UILabel goldNumLbl;//金币值
    private UILabel dailyNumLbl;//个数
    private SUIContainerWidget itemContainer;//物品容器 12个类似于【金币箱子】
    private GameObject fastFinishBtn;
    private UILabel fastNumLbl;
    private GameObject giveUpBtn;
    private UILabel giveUptext;
    private UILabel titleName1;
    private UILabel titleName2;
    private UIGrid btnTbl;
    public override String DefaultLayer
    {
        get{ return "main"; }
    }
    public override string Displayer
    {
        get{return "Main";}
    }

    public override void OnStart(object param = null)
    {
    }

    public override void OnStop(object param = null)
    {
    }
    public override void OnOpenBegin()
    {
        // Repositions the button grid's children at each opening; btnTbl comes from the btnTbl
        // button widget.
        btnTbl.Reposition();
    }
    protected override void ManualAssembleUI()
    {
         base.ManualAssembleUI();
         DailyQuestItem pItem = SteinGeneralUtils.EnsureComponent<DailyQuestItem>(Module.LoadGameObject("ActivityGridItem"));
         // The reward container must already be set by the Container case, or this dereference
         // fails.
         this.itemContainer.SetPrefab(pItem);
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.data.type)
        {

            case SteinUIWidgetType.SteinButton:
                switch (widget.widgetGo.name)
                {
                    case "closeBg":
                        UIEventListener.Get(widget.widgetGo).onClick =this.CloseBtnOnClick;
                        break;
                    case "fastFinishBtn":
                        this.fastFinishBtn = widget.widgetGo;
                        // The fast-finish count label is the button's child named Num.
                        this.fastNumLbl = this.fastFinishBtn.transform.Find("Num").GetComponent<UILabel>();
                        UIEventListener.Get(widget.widgetGo).onClick =this.fastFinishBtnOnClick;
                        break;
                    case "giveUpBtn":
                        this.giveUpBtn = widget.widgetGo;
                        UIEventListener.Get(widget.widgetGo).onClick =this.GiveUpBtnOnClick;
                        // The give-up text comes from the button's child named label and is
                        // compared against localized strings on click.
                        this.giveUptext = widget.widgetGo.transform.Find("label").gameObject.GetComponent<UILabel>();
                        break;
                    case "btnTbl":
                        this.btnTbl = widget.widgetGo.GetComponent<UIGrid>();
                        break;
                }
                break;
            case (SteinUIWidgetType.Label):
                switch (widget.widgetGo.name)
                {
                    case "Taskname":
                        questNameLbl = (widget as SUILableWidget).lable;
                        break;
                    case "completeConDes":
                        questCompleteDesLbl = (widget as SUILableWidget).lable;
                        break;
                    case "expNum":
                        expNumLbl = (widget as SUILableWidget).lable;
                        break;
                    case "goldNum":
                        goldNumLbl = (widget as SUILableWidget).lable;
                        break;
                    case "titleName1":
                        titleName1 = (widget as SUILableWidget).lable;
                        break;
                    case "titleName2":
                        titleName2 = (widget as SUILableWidget).lable;
                        break;
                    case "dailyNumDes":
                        dailyNumLbl = (widget as SUILableWidget).lable;
                        break;
                }
                break;
            case (SteinUIWidgetType.Container):
                itemContainer = widget as SUIContainerWidget;
                break;
        }
    }
    void GiveUpBtnOnClick(GameObject go)
    {
        // Returns at once when the label equals localized string 24004; other text, such as
        // 24005's, goes past the check.
        if (giveUptext.text == ManualLangCommon.GetString(24004))
        {
            return;
        }
        else if (giveUptext.text == ManualLangCommon.GetString(24005))
        {
            
        }
    }
    
    void fastFinishBtnOnClick(GameObject go)
    {
           

    }

    void CloseBtnOnClick(GameObject go)
    {
        // Sent on every close, whatever was clicked, and before the panel closes itself.
        Module.ProcessCustomCommand(20);
        SelfClose();
    }
    public void SendGiveUpQuestMsg(int questId)
    {
    }
    public void SendFastCompleteQuest(int questId)
    {
    }
}
