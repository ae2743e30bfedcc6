/*
 * Shows the guild message panel and the guild's member count. OnOpenBegin reads the count from the
 * open union main window and subscribes to its peopleChangeEvent for later changes. RefreshUI
 * stores a C1715_GuildMessagePanelRespMessage. It then either fills the wrap grid with
 * UnionMessageTemplate rows or clears it and shows a placeholder.
 */
using UnityEngine;
using ProtoGuild;

public class UnionMessageUI : ASteinUIBase
{
    UILabel memberNum;
    WrapContainerWidget messageGrid;
    GameObject noMessage;
    /// <summary>
    /// Starts as an empty response and is replaced on every RefreshUI.
    /// </summary>
    C1715_GuildMessagePanelRespMessage notify = new C1715_GuildMessagePanelRespMessage();

    public override void OnStart(object param = null)
    {
    }

    public override void OnOpenBegin()
    {
        // Relies on the union main window being open: its current counts are shown at once, and
        // later changes arrive through peopleChangeEvent.
        UnionMainUI1 main = Module.GetOpennedUi(XBModuleDefine.DefineUnion.UI_MAIN) as UnionMainUI1;
        UnionPeopleChange(main.notify.curPeople, main.notify.maxPeople);
        main.peopleChangeEvent += UnionPeopleChange;
    }

    public void UnionPeopleChange(int curNum, int maxNum)
    {
        // For curNum 12 and maxNum 30 this gives the text of string 700008 followed by 12/30.
        memberNum.text = ManualLangCommon.GetString(700008) + curNum + "/" + maxNum;
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public void RefreshUI(object param)
    {
        notify = param as C1715_GuildMessagePanelRespMessage;

        showAll();
    }

    void showAll()
    {
        // With items the grid is filled and the placeholder hidden. With null or no items the grid
        // is cleared and the placeholder, the widget named Label, is shown.
        if (notify.items != null && notify.items.Count > 0)
        {
            messageGrid.SetContents(notify.items.ToArray(), -1);
            messageGrid.container.Reposition();
            NGUITools.SetActive(noMessage, false);
        }
        else
        {
            messageGrid.container.Clear();

            NGUITools.SetActive(noMessage, true);
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "messageGrid":
                messageGrid = widget as WrapContainerWidget;
                break;
            case "memberNum":
                memberNum = (widget as SUILableWidget).lable;
                break;
            case "Label":
                noMessage = widget.widgetGo;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Needs messageGrid from OnPostWidgetAssemble. The template prefab is given a
        // UnionMessageTemplate component so each message row runs that code.
        var messagePrefab = SteinGeneralUtils.EnsureComponent<UnionMessageTemplate>(Module.LoadGameObject("UnionMessageTemplate"));
        messageGrid.SetPrefab(messagePrefab);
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

    public override void OnStop(object param = null)
    {

    }
    public void OnCloseClick()
    {
        SelfClose(null);
    }
}
