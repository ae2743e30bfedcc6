/*
 * Lists the player's owned travel attribute items. During assembly the Grid is given a
 * BabySpiritualrewaItem prefab as its row template. OnStart passes the C1928 response's items to
 * the grid and shows a progress label.
 */
using ProtoChild;
using UnityEngine;

public class BabySpiritualrewaUI : ASteinUIBase
{
    ProtoChild.C1928_ChildTravelAttributeOwnRespMessage pmsg;

    UILabel mPlan;

    GameObject mColseBtn;

    ContainerWidget mGrid;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Colse":
                mColseBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCancleClick;
                break;
            case "Plan":
                mPlan = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Grid":
                mGrid = widget as ContainerWidget;
                // The loaded prefab gets a BabySpiritualrewaItem through EnsureComponent, and the
                // result is set as the grid's row template.
                BabySpiritualrewaItem item = SteinGeneralUtils.EnsureComponent<BabySpiritualrewaItem>(Module.LoadGameObject("BabySpiritualrewaItem"));
                mGrid.SetPrefab(item);
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        pmsg = param as ProtoChild.C1928_ChildTravelAttributeOwnRespMessage;
        // Shows language string 95109 followed by the owned count over the total; for example, 3
        // items with a total of 12 give the prefix then 3/12.
        mPlan.text = string.Format("{0}{1}/{2}",ManualLangCommon.GetString(95109),pmsg.items.Count,pmsg.total);
        // BabySpiritualrewaItem.SetContentImpl casts each row's content to
        // ChildTravelAttributeOwnItem, so items must hold that type.
        mGrid.SetContents(pmsg.items.ToArray());
    }

	public override void OnOpenBegin()
	{

	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
    }
	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
	}

	public override void OnStop(object param = null)
	{
	}

	public override string DefaultLayer
	{
		get { return "main"; }
	}

	public override string Displayer
	{
		get { return "Main"; }
    }

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
    }

	public void OnCancleClick(GameObject pObj)
	{
		SelfClose();
	}
}
