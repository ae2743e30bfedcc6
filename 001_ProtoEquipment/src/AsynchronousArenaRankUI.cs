/*
 * Shows the arena ranking list passed to OnStart in a wrap container whose items use the loaded
 * rank item prefab. ManualAssembleUI sets up the container and its event handler, and the list is
 * applied once when the screen opens.
 */
using ProtoAsyncArena;
using System.Collections.Generic;
using UnityEngine;

public class AsynchronousArenaRankUI : ASteinUIBase
{
	private WrapContainerWidget mRankItemContainer;

	private List<AsyncSpriteRankItem> mRankItemList;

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

	public override void OnStart(object param = null)
	{
		// OnOpenComplete calls ToArray on this list, so the parameter must be a List of
		// AsyncSpriteRankItem.
		this.mRankItemList = (param as List<AsyncSpriteRankItem>);
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		if (widget.widgetGo.name == "RankContainer")
		{
			this.mRankItemContainer = (widget as WrapContainerWidget);
		}
	}

	protected override void ManualAssembleUI()
	{
		GameObject prefab = base.Module.LoadGameObject("RankItem");
		ArenaRankItem prefab2 = SteinGeneralUtils.EnsureComponent<ArenaRankItem>(prefab);
		this.mRankItemContainer.SetPrefab(prefab2);
		// Subscribes to item events raised by the container.
		this.mRankItemContainer.container.OnItemEvent += this.HanderRankItemEvent;
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		this.mRankItemContainer.SetContents(this.mRankItemList.ToArray(), -1);
	}

	private void HanderRankItemEvent(int eventOp, ASUIItemBase item)
	{
	}

	public override void OnStop(object param = null)
	{
	}

	public void ClickCloseBtn()
	{
		base.SelfClose(null);
	}
}
