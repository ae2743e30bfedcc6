/*
 * Pops up a row of function items beneath a menu position given by an ActivityOpenInfo. Widget
 * assembly captures the background, its first child, the anchor and the container, and wires every
 * other sprite to close the popup. ManualAssembleUI gives the container the function_item prefab.
 * OnStart stores the info, or closes when given null. OnOpenComplete places the anchor, sizes the
 * background, fills the items and then starts any open guide step.
 */
using UnityEngine;
using System;

public class SecondMenuSysUI : ASteinUIBase
{
	private SUIContainerWidget syscontainer;
	private UISprite bgSpt;
	private UISprite flashSpt;
	private GameObject anchorOffset;
	private ActivityOpenInfo info;

	public override string DefaultLayer
	{
		get { return "main"; }
	}

	public override string Displayer
	{
		get { return "Main"; }
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.data.type)
		{
			case SteinUIWidgetType.SPRITE:
				if (widget.widgetGo.name.Equals("BgSprite"))
				{
					bgSpt = widget.widgetGo.GetComponent<UISprite>();
					// The first child of BgSprite is taken as the flash sprite and fixed at height
					// 22.
					flashSpt = widget.widgetGo.transform.GetChild(0).GetComponent<UISprite>();
					flashSpt.height = 22;
				}
				else if (widget.widgetGo.name.Equals("Anchor"))
				{
					anchorOffset = widget.widgetGo;
				}
				else
				{
					// Every other sprite closes the popup on click.
					UIEventListener.Get(widget.widgetGo).onClick = CloseSelf;
				}
				break;

			case SteinUIWidgetType.UI_CONTAINER:
				syscontainer = widget as SUIContainerWidget;
				break;

			default:
				break;
		}
	}

	private void CloseSelf(GameObject go)
	{
		SelfClose();
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		var prefab = Module.LoadGameObject("function_item");
		FunctionItem item = prefab.EnsureComponent<FunctionItem>();
		syscontainer.SetPrefab(item);
	}

	public override void OnStart(object param = null)
	{
		if (param == null)
		{
			SelfClose();
			return;
		}
		info = param as ActivityOpenInfo;
	}

	public override void OnOpenBegin()
	{

	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		anchorOffset.transform.position = info.pos;
		// The anchor is moved to the world position in info, then shifted 105 units down locally.
		// The background is 80 wide per item plus 10, so 3 items give 250.
		anchorOffset.transform.localPosition += new Vector3(0, -105, 0);
		bgSpt.width = (info.activityinfo.Count * 80) + 10;
		syscontainer.SetContents(info.activityinfo.ToArray());
		PlayNewGuideEvent();
	}

	public FunctionItem GetFunctionItem(int menuID)
	{
		// Casts each item's data to ActiveMenuInfo and returns the first item whose menuId
		// matches, as a FunctionItem.
		return syscontainer.container.FindItem(o => (o.GetData() as ActiveMenuInfo).item.menuId == menuID) as FunctionItem;
	}

	#region guide

	private void PlayNewGuideEvent()
	{
		// Guide 2006 takes precedence over 2018, and at most one of them is started.
		if (PlayerGuideManager.GetInstance().GuideIsOpen(2006, 2))
		{
			GuideSelectItem(2006, 2);
			return;
		}

		if (PlayerGuideManager.GetInstance().GuideIsOpen(2018, 2))
		{
			GuideSelectItem(2018, 2);
			return;
		}
	}

	private void GuideSelectItem(int guideIndex, int step)
	{
		var data = PlayerGuideManager.GetInstance().GetPlayerGuide(guideIndex, step);
		// The guide step's value string is parsed as the menu id of the item to highlight. That
		// item becomes the guide target, and its GuideOnClick runs when the guide completes.
		FunctionItem item = GetFunctionItem(int.Parse(data.value));
		PlayerGuideManager.GetInstance().NewPlayerGuideEvent(item.gameObject, item.GuideOnClick, guideIndex, step);
	}
	#endregion

	#region api

	public override void OnStop(object param = null)
	{

	}

	#endregion
}
