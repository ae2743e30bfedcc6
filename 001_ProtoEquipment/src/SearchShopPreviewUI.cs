/*
 * Popup that lists the rewards from an explore reward preview response. ManualAssembleUI gives the
 * PreviewContain container, found during widget assembly, a simple goods item prefab. OnStart then
 * clears the container, fills it with item cells converted from the response rewards, and
 * repositions them.
 */
using UnityEngine;

using System.Collections.Generic;

public class SearchShopPreviewUI : ASteinUIBase
{
	private GameObject mClose;
	private ContainerWidget mPreviewContain;
	
	public override UIAnimatorType OpenAnim
	{
		get { return UIAnimatorType.DIFFUSE; }
	}
	
	//下面2个属性的值手动修改DIS窗口才不会关掉
	public override string DefaultLayer
	{
		get { return XBModuleDefine.LAYER_MAIN; }
	}
	
	public override string Displayer
	{
		get { return XBModuleDefine.DISPLAYER_MAIN; }
	}
	
	public override void OnOpenBegin()
	{
		
	}
	
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "Close":
			// The Close button does nothing except close this window.
			UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
			break;
		case "PreviewContain":{
			mPreviewContain = widget as ContainerWidget;
			break;
		}
		}
	}
	
	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		SimpleGoodsItem go = SteinGeneralUtils.EnsureComponent<SimpleGoodsItem>(Module.LoadGameObject("simple_goods_item"));
		mPreviewContain.SetPrefab(go);
	}
	
	private void OnCloseClick(GameObject go)
	{
		SelfClose(null);
	}
	
	public override void OnStart(object param = null)
	{
		ProtoExplore.C1033_ExploreRewardPreviewRespMessage search = param as ProtoExplore.C1033_ExploreRewardPreviewRespMessage;
		
// Clearing first removes any cells left from a previous opening.
mPreviewContain.container.Clear();
		List<ItemCell> list = CommonTools.GetItemCell(search.reward);//转化为道具类型列表
		mPreviewContain.SetContents(list.ToArray());
mPreviewContain.container.Reposition();
		//重置拖动
		UIScrollView sv = mPreviewContain.widgetGo.GetComponentInParent<UIScrollView>();
		// The reset is skipped when there is no enclosing scroll view. Otherwise the drag amount
		// returns to 0, 0, so the list starts at its origin.
		if (sv != null)
		{
			//拖动状态恢复
			sv.SetDragAmount(0, 0, false);
		}
	}
}
