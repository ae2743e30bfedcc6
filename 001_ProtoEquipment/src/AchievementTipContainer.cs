/*
 * A tip-layer window that stacks achievement popups as AchievementTipItem rows. OnStart adds the
 * passed AchievementItem. Each row later removes itself from table and calls IFCloseUI, which
 * closes this window once no rows remain. table is public so that rows can reach the container.
 */
using System;
using UnityEngine;


public class AchievementTipContainer : ASteinUIBase
{
    public ContainerWidget table;

    private AchievementItem message;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Container":
                table = widget as ContainerWidget;
                break;
        }

    }

    public override void OnStart(object param = null)
    {
        message = param as AchievementItem;
        AddItem(message);
    }

    public override void OnOpenBegin()
    {
    }



    public override void OnCloseComplete()
    {
        base.OnCloseComplete();

    }

    /// <summary>
    /// This is called by each tip row right after it removes itself, so the window closes when the
    /// last tip finishes.
    /// </summary>
    public void IFCloseUI()
    {
        if (table.container.Count == 0)
        {
            SelfClose();
        }
    }

    public void AddItem(AchievementItem item)
    {

        // At most 4 tips show at once; a further item is dropped, not queued, though the layout is
        // still repositioned.
        if (table.container.Count < 4)
        {

            table.container.AddItem(item);
        }
        table.container.Reposition();
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // The "AchievementTip" object is given an AchievementTipItem component and becomes the row
        // template.
        AchievementTipItem item = SteinGeneralUtils.EnsureComponent<AchievementTipItem>(Module.LoadGameObject("AchievementTip"));
        table.SetPrefab(item);
        table.container.Reposition();
    }


    public override string DefaultLayer
    {
        get { return "Tip"; }
    }
    public override string Displayer
    {
        get { return "Main"; }
    }
}
