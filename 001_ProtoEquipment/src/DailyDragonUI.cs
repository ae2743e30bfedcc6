/*
 * Holds the widgets of a daily quest panel: quest name, completion text, experience, gold and
 * count labels, a reward container, and a progress bar with its background. OnPostWidgetAssemble
 * sorts widgets into these fields by type, then by name. ManualAssembleUI then gives the reward
 * container a DailyQuestItem prefab, so the Container case must have run before it. Closing the
 * panel only calls SelfClose.
 */
using UnityEngine;
using Albenor.Commons.Network;
using System;
using System.Text;


public class DailyDragonUI : ASteinUIBase
{
    /// <summary>
    /// One-shot flag: Update clears it the first frame it sees it set.
    /// </summary>
    private bool neesOpenDragonBoxUI;
    /// <summary>
    /// Width of the progress background sprite, read when that sprite is assembled.
    /// </summary>
    private int blessWidth;
    private UILabel questNameLbl;//任务名字
    private UILabel questCompleteDesLbl;//完成后的说明
    private UILabel expNumLbl;//经验值
    private UILabel goldNumLbl;//金币值
    private UILabel dailyNumLbl;//个数
    private SUIContainerWidget itemContainer;//物品容器 12个类似于【金币箱子】
    private GameObject giveUpBtn;
    private UILabel giveUptext;
    private UILabel titleName;
    private GameObject starTemplate;
    private UISprite blessProgSpt;
    private UISprite blessProgbgSpt;
    private UILabel mProcessLab;
    public override String DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnStart(object param = null)
    {
    }

  
    public void UpdateBlessProgress(int bless)
    {
    }
    void Update()
    {

      
        if (neesOpenDragonBoxUI)
        {
            neesOpenDragonBoxUI = false;
        }
    }

    public override void OnStop(object param = null)
    {
    }
    public override void OnOpenBegin()
    {
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // The ActivityGridItem object is loaded and given a DailyQuestItem component to serve as
        // the template for each reward cell.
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
                    case "CloseBtn":
                        UIEventListener.Get(widget.widgetGo).onClick = this.CloseBtnOnClick;
                        break;
                    case "giveUpBtn":
                        this.giveUpBtn = widget.widgetGo;
                        UIEventListener.Get(widget.widgetGo).onClick = this.GiveUpBtnOnClick;
                        // The give-up text comes from the button's child named label;
                        // GiveUpBtnOnClick compares that text to localized strings.
                        this.giveUptext = widget.widgetGo.transform.Find("label").gameObject.GetComponent<UILabel>();
                        break;
                    // Processnumber is matched only when it arrives typed as a button widget.
                    case "Processnumber":
                        this.mProcessLab = widget.widgetGo.GetComponent<UILabel>();
                        break;
                }
                break;
            case SteinUIWidgetType.Label:
                switch (widget.widgetGo.name)
                {
                    case "questName":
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
                    case "titleName":
                        titleName = (widget as SUILableWidget).lable;
                        break;
                    case "dailyNumDes":
                        dailyNumLbl = (widget as SUILableWidget).lable;
                        break;
                }
                break;
            case SteinUIWidgetType.Container:
                itemContainer = widget as SUIContainerWidget;
                break;
            case SteinUIWidgetType.Sprite:
                // Any sprite not named blessProgress is taken as the background. With several such
                // sprites, the last one assembled sets blessProgbgSpt and blessWidth.
                if (widget.widgetGo.name.Equals("blessProgress"))
                {
                    blessProgSpt = (widget as SUISpriteWidget).sprite;
                }
                else
                {
                    blessProgbgSpt = (widget as SUISpriteWidget).sprite;
                    blessWidth = blessProgbgSpt.width;
                }
                break;
        }
    }
    void GiveUpBtnOnClick(GameObject go)
    {
        // When the label equals localized string 24004 the click returns at once; the check is
        // exact text equality in the current language.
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

    void FiveStarBtnOnClick(GameObject go)
    {

    }

    void CloseBtnOnClick(GameObject go)
    {

        SelfClose();
     
    }

    public void SendGiveUpQuestMsg(int questId)
    {

    }

    public void SendFastCompleteQuest(int questId)
    {
    }
}
