/*
 * Runs a daily experience quest panel whose give-up and fast-finish actions mark the activity
 * panel for refresh. needRefreshActivityPanel is cleared in OnOpenBegin, set by those two
 * handlers, and read on close. On close it decides whether custom command 20 goes to the module
 * after SelfClose. OnPostWidgetAssemble stores widgets by type and name. ManualAssembleUI puts a
 * DailyQuestItem prefab into the reward container, and OnOpenBegin repositions the star and button
 * layouts, so those fields must be assigned by then.
 */
using System;
using UnityEngine;

using Albenor.Commons.Network;
using System.Text;

public class DailyExpQuestUI : ASteinUIBase
{
    private UILabel questNameLbl;//任务名字
    private UILabel questCompleteDesLbl;//完成后的说明
    private UILabel expNumLbl;//经验值
    private UILabel goldNumLbl;//金币值
    private UILabel dailyNumLbl;//个数
    private SUIContainerWidget itemContainer;//物品容器 12个类似于【金币箱子】
    private GameObject fiveStarBtn;//五星按钮
    private UILabel fiveStarNumLbl;
    private GameObject fastFinishBtn;
    private GameObject giveUpBtn;
    private UILabel giveUptext;
    private UILabel titleName1;
    private UILabel titleName2;
    private UIGrid btnTbl;
    private UITable starTbl;
    private GameObject starTemplate;
    /// <summary>
    /// True once a give-up or fast-finish click has happened during the current opening; reset at
    /// each OnOpenBegin.
    /// </summary>
    private bool needRefreshActivityPanel;

	public override String DefaultLayer
	{
		get{return "main"; }
	}
	public override string Displayer
	{
		get{  return "Main";}
	}
    public override void OnStart(object param = null)
    {
         
    }
    public override void OnStop(object param = null)
    {
      
    }
	public override void OnOpenBegin()
    {
        needRefreshActivityPanel = false;
        // Re-lays out the star table and button grid children at every opening; both come from the
        // starTbl and btnTbl button widgets.
        starTbl.Reposition();
        btnTbl.Reposition();
    }

	protected override void ManualAssembleUI()
	{
        base.ManualAssembleUI();
        DailyQuestItem pItem = SteinGeneralUtils.EnsureComponent<DailyQuestItem>(Module.LoadGameObject("ActivityGridItem"));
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
                        UIEventListener.Get(widget.widgetGo).onClick = this.CloseBtnOnClick;
                        break;
                    case "FiveStarBtn":
                        this.fiveStarBtn = widget.widgetGo;
                        // The five-star count label is the button's child named Num.
                        this.fiveStarNumLbl = this.fiveStarBtn.transform.Find("Num").GetComponent<UILabel>();
                        UIEventListener.Get(widget.widgetGo).onClick = FiveStarBtnOnClick;
                        break;
                    case "fastFinishBtn":
                        this.fastFinishBtn = widget.widgetGo;
                        UIEventListener.Get(widget.widgetGo).onClick = this.fastFinishBtnOnClick;
                        break;
                    case "giveUpBtn":
                        this.giveUpBtn = widget.widgetGo;
                        UIEventListener.Get(widget.widgetGo).onClick = this.GiveUpBtnOnClick;
                        this.giveUptext = widget.widgetGo.transform.Find("label").gameObject.GetComponent<UILabel>();
                        break;
                    case "starTbl":
                        this.starTbl = widget.widgetGo.GetComponent<UITable>();
                        break;
                    case "star":
                        // The star widget arrives typed as a button and is kept as starTemplate.
                        this.starTemplate = widget.widgetGo;
                        break;
                    case "btnTbl":
                        this.btnTbl = widget.widgetGo.GetComponent<UIGrid>();
                        break;
                }
                break;
            case SteinUIWidgetType.Label:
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
            case SteinUIWidgetType.Container:
                itemContainer = widget as SUIContainerWidget;
                break;
        }
    }
    void GiveUpBtnOnClick(GameObject go)
    {
        // A label equal to localized string 24004 ends the click without setting the flag. Any
        // other text, including 24005's, falls through and sets it: with the label showing 24005's
        // text, needRefreshActivityPanel becomes true.
        if (giveUptext.text == ManualLangCommon.GetString(24004))
        {
            return;
        }
        else if (giveUptext.text == ManualLangCommon.GetString(24005))
        {
        }
        needRefreshActivityPanel = true;

    }

    void fastFinishBtnOnClick(GameObject go)
    {
        // A fast-finish click always marks the activity panel for refresh on close.
        needRefreshActivityPanel = true;
    }

    void FiveStarBtnOnClick(GameObject go)
    {
    }

    void CloseBtnOnClick(GameObject go)
    {
        // SelfClose runs first. The refresh command follows only when a give-up or fast-finish was
        // clicked since the panel opened, so a plain open and close sends nothing.
        SelfClose();
        if (needRefreshActivityPanel)
            Module.ProcessCustomCommand(20);
    }
    public void SendGiveUpQuestMsg(int questId)
    {
    }
    public void SendFastCompleteQuest(int questId)
    {
    }
    public void SendRefreshQuest(int activityID)
    {
    }
     
}
