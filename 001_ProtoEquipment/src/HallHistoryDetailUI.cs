/*
 * Detail window that lists every rank entry of one past hall-of-fame period. ManualAssembleUI
 * gives the container its row prefab, and OnPostWidgetAssemble captures the container and the
 * scroll view on its parent. OnStart takes a list of rank items, rebuilds the rows and scrolls
 * back to the start. Closing the window clears the rows again.
 */
using System.Collections.Generic;
using UnityEngine;

public class HallHistoryDetailUI : ASteinUIBase
{
    private ContainerWidget mContain;
    private UIScrollView mScroll;

	#region implemented abstract members of SteinUIBase

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
        switch(widget.widgetGo.name)
        {
        case "Contain":
        {
            mContain=widget as ContainerWidget;
            // The scroll view is looked up on the container's parent, so the container must sit
            // directly under it in the hierarchy.
            mScroll=widget.widgetGo.transform.parent.GetComponent<UIScrollView>();
            break;
        }
        }
	}

	public override string DefaultLayer {
		get {
			return "main";
		}
	}

	public override string Displayer {
		get {
			return "Main";
		}
	}

	public override void OnStart (object param = null)
	{
        if (param == null)
            return;
        var dataList = param as List<ProtoHallOfFame.HallOfFameRankItem>;
        mContain.container.Clear();
        mContain.SetContents(dataList.ToArray());
        mContain.container.Reposition();
        // Scrolling is reset after the rebuild so that new contents do not keep the previous drag
        // offset.
        mScroll.SetDragAmount(0, 0, false);
	}

	public override void OnOpenBegin ()
	{
		
	}

	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
	}

	public override void OnCloseComplete ()
	{
		base.OnCloseComplete ();
        mContain.container.Clear();
	}

	public override void OnStop (object param = null)
	{
		
	}

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        HallHistoryRankTemplate item = SteinGeneralUtils.EnsureComponent<HallHistoryRankTemplate>(Module.LoadGameObject("HallHistoryRankTemplate"));
        mContain.SetPrefab(item);
    }

	#endregion


    public void OnClickClose()
    {
        SelfClose(null);
    }

}
