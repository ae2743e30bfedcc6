/*
 * Shows a read-only grid of the extra rewards carried by a TanBaoExtraRewardItem and closes when
 * the confirm button is clicked. OnPostWidgetAssemble caches the grid and gives it its cell
 * prefab, and OnStart fills that grid, so widget assembly must come before OnStart.
 */
using ProtoTanBao;
using UnityEngine;
using Albenor;
using Albenor.Commons.Network;


public class OpenExtraRewardResultsUI : ASteinUIBase 
{
    ContainerWidget mGrid;
	
    public OpenExtraRewardResultsUI()
    {

    }
    #region Overrides of ASteinUIBase

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
		case "ConfirmButton":
           UIEventListener.Get(widget.widgetGo).onClick = o =>
           {
               SelfClose();
	        };
			break;
		case "BgMask":
            break;
		case "Grid":
            mGrid = widget as ContainerWidget;
            // The loaded Goods_item object gets a SimpleGoodsItem component and becomes the
            // template for every grid cell.
            SimpleGoodsItem item = SteinGeneralUtils.EnsureComponent<SimpleGoodsItem>(Module.LoadGameObject("Goods_item"));
            mGrid.SetPrefab(item);
			break;
        }
    }

    public override void OnStart(object param = null)
    {
        // param must be a TanBaoExtraRewardItem; it is cast with as and then used without a null
        // check. Clearing before SetContents keeps cells from an earlier opening out of the grid,
        // and Reposition lays out the new cells.
        TanBaoExtraRewardItem pItem = param as TanBaoExtraRewardItem;
        mGrid.container.Clear();
		mGrid.SetContents(CommonTools.GetItemCell(pItem.extraRewards).ToArray(), -1);
		mGrid.container.Reposition();
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    #region Open

    public override void OnOpenBegin()
    {
    }

    #endregion

    #region OpenComplete
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    #endregion

    #region CloseComplete
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    #endregion

    public override void OnStop(object param = null)
    {
        base.OnStop(param);
    }

    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.CENTER; }
    }

    #endregion
}
