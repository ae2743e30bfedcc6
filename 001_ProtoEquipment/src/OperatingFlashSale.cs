/*
 * Runs the flash-sale panel. OnStart keeps the 2890 shop-panel response, and OnOpenBegin sets
 * OperatingFlashSaleItem as the row prefab. OnOpenComplete copies the market id, fills the
 * container with one item per goods entry and shows the scroll view. ParentUIIndex maps the
 * response's panelType to the second index that BackBgUI returns. RefreshBuyGoodsInfo takes a 2891
 * buy response for the same market and passes its buyTimes to the item with the matching itemId.
 */
using Albenor.Commons.Network;
using Ionic.Zlib;

public class OperatingFlashSale : ASteinUIBase
{
    /// <summary>
    /// Public because each sale item's buy click reads it from this opened panel; it is set in
    /// OnOpenComplete.
    /// </summary>
    public int mMarketID;
    ContainerWidget mContain;
	ProtoMarket.C2890_MarketShopPanelRespMessage mMsg2890;

	public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
        }
    }

	public override void OnStart(object param = null)
	{
		mMsg2890 = param as ProtoMarket.C2890_MarketShopPanelRespMessage;
	}

	public int ParentUIIndex
	{
		get
		{
			// A missing response or base item falls back to UI_MAIN. panelType 2 gives 0, and
			// unlisted types give UI_LIMIT_MAIN.
			if(mMsg2890 == null || mMsg2890.baseItem == null) 
				return XBModuleDefine.DefineOperating.UI_MAIN;

			switch(mMsg2890.baseItem.panelType)
			{
				case 0:
					return XBModuleDefine.DefineOperating.UI_MAIN;

				case 2:
					return 0;

				case 3:
					return XBModuleDefine.DefineOperating.UI_LIMIT_MAIN;

				case 4:
					return XBModuleDefine.DefineOperating.UI_MONTH_CARD;

				case 5:
					return XBModuleDefine.DefineOperating.UI_FRIEND_RECSLL;
				default:
					return XBModuleDefine.DefineOperating.UI_LIMIT_MAIN;
			}
		}
	}

	/// <summary>
    /// BackBg index
    /// </summary>
    public override int[] BackBgUI
    {
        get
        {
            return new int[] { XBModuleDefine.DefineOperating.MODULE_ID, ParentUIIndex};
        }
    }

    /// <summary>
    /// default layer
    /// </summary>
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    /// <summary>
    /// 显示器名
    /// </summary>
    public override string Displayer
    {
        get { return "Main"; }
    }

	public override void OnOpenBegin()
    {
		OperatingFlashSaleItem item = base.Module.LoadGameObject("FlashSaleItem").EnsureComponent<OperatingFlashSaleItem>();
		mContain.SetPrefab(item);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        gameObject.SetActive(true);

        // Depends on OnStart having stored a 2890 response; a null one throws here.
        mMarketID = mMsg2890.baseItem.marketId;

        mContain.SetContents(mMsg2890.goodsList.ToArray());
        mContain.container.Reposition();
		UIScrollView mScrollView = mContain.container.transform.parent.GetComponent<UIScrollView>();
		mScrollView.gameObject.SetActive(true);

		SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN, true);
	}

	public void RefreshBuyGoodsInfo(object param)
	{
		if(param == null) return;
		ProtoMarket.C2891_MarketShopBuyRespMessage msg = param as ProtoMarket.C2891_MarketShopBuyRespMessage;
		// Responses for another market are ignored. The loop stops at the first item whose itemId
		// matches, and if none matches nothing changes.
		if(mMsg2890.baseItem.marketId != msg.marketId) return;

		for(int i = 0; i < mContain.container.Count; i ++)
		{
			OperatingFlashSaleItem item = mContain.container.GetItem(i) as OperatingFlashSaleItem;
			if(item.mGoodsItemInfo.itemId != msg.itemId) continue;
			item.ChangeGoodsItem(msg.buyTimes);
			break;
		}
	}
}
