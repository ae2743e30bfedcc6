/*
 * Shows a limited-purchase shop from a C2818 exchange response that OnStart stores. OnOpenComplete
 * fills the container with one OperatingShopItem per exchange and gives each the market id.
 * RefreshBuy passes a C2819 exchange response to the matching item. OnStop clears the container,
 * so each open fills it again from its own response.
 */
using UnityEngine;
using Albenor.Commons.Network;

/// <summary>
/// 限购商店
/// </summary>
public class OperatingShopUI : ASteinUIBase
{
    ContainerWidget mContain;

    ProtoMarket.C2818_MarketExchangeDetailRespMessage mMsg2818;

    public OperatingShopUI()
    {

    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {

        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "CONTAIN":
                mContain = widget as ContainerWidget;
                break;
        }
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

    public override void OnStart(object param = null)
    {

        mMsg2818 = param as ProtoMarket.C2818_MarketExchangeDetailRespMessage;

    }
    public override void OnStop(object param = null)
    {
        mContain.container.Clear();
    }
    /// <summary>
    /// Maps panelType to a UI index, returning 1 when no message or base item is present; panelType
    /// 5 gives 70 and unlisted values give 60.
    /// </summary>
    public int ParentUIIndex
    {
        get
        {
            if (mMsg2818 == null || mMsg2818.baseItem == null)
            {
                return 1;
            }
            switch(mMsg2818.baseItem.panelType)
            {
                case 0:
                    return 1;
                case 2:
                    return 0;
                case 3:
                    return 60;
                case 4:
                    return 3;
                case 5:
                    return 70;
                default:
                    return 60;
            }
        }
    }

    public override int[] BackBgUI
    {
        get
        {
            return new int[] { 72, ParentUIIndex };
        }
    }

    public override void OnOpenBegin()
    {

    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        OperatingShopItem item = Module.LoadGameObject("OPERATING_SHOP_ITEM").EnsureComponent<OperatingShopItem>();
        mContain.SetPrefab(item);
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        mContain.SetContents(mMsg2818.exchanges.ToArray());
        mContain.container.Reposition();
        // Runs after SetContents, because the cells exist only then and each needs the market id.
        for (int i = 0; i < mContain.container.Count; i++)
        {
            OperatingShopItem cell = mContain.container.GetItem(i) as OperatingShopItem;
            cell.mOperatingID = mMsg2818.baseItem.marketId;
        }
    }

    /// <summary>
    /// Ignores a null parameter and a response for another market. Otherwise it finds the first
    /// item whose exchange id matches and passes it the response's timesLimit.
    /// </summary>
    public void RefreshBuy(object param)
    {
        if (param == null)
        {
            return; 
        }
        ProtoMarket.C2819_MarketExchangeRespMessage msg = param as ProtoMarket.C2819_MarketExchangeRespMessage;

        if(mMsg2818.baseItem.marketId!=msg.marketId)
        {
            return;
        }

        for(int i = 0; i < mContain.container.Count; i++)
        {
            OperatingShopItem cell = mContain.container.GetItem(i) as OperatingShopItem;
            if(cell.mExchangeID!=msg.exchangeId)
            {
                continue;
            }
            cell.PlayBuy(msg.timesLimit);
            break;
        }


    }
}
