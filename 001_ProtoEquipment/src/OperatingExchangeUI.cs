/// <summary>
/// Market exchange window built from the 2818 exchange detail response passed to OnStart.
/// OnOpenComplete fills a wrap container with one OperatingExchangeItem per exchange and stamps
/// each with the market id. RefreshExchange later routes a 2819 exchange response to the matching
/// item, which plays its exchange with the new times limit. ParentUIIndex maps panelType to the
/// parent index used in BackBgUI.
/// </summary>
public class OperatingExchangeUI : ASteinUIBase
{
    private WrapContainerWidget mContain;
    private ProtoMarket.C2818_MarketExchangeDetailRespMessage mMsg2818;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "CONTAIN":
                mContain = widget as WrapContainerWidget;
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
        this.mMsg2818 = param as ProtoMarket.C2818_MarketExchangeDetailRespMessage;
    }

    public override void OnStop(object param = null)
    {
        mContain.container.Clear();
    }

    public int ParentUIIndex
    {
        get
        {
            // A null message or baseItem gives 1. panelType maps 0→1, 2→0, 3→60, 4→3 and 5→70; any
            // other value gives 60.
            if (mMsg2818 == null || mMsg2818.baseItem == null)
                return 1;
            switch (mMsg2818.baseItem.panelType)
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
        OperatingExchangeItem prefab = SteinGeneralUtils.EnsureComponent<OperatingExchangeItem>(Module.LoadGameObject("OPERATING_EXCHANGE_ITEM"));
        this.mContain.SetPrefab(prefab);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mContain.SetContents(mMsg2818.exchanges.ToArray());
        mContain.container.Reposition();
        // The market id is set after SetContents, so it reaches every item that was created.
        for (int i = 0; i < mContain.container.Count; i++)
        {
            OperatingExchangeItem item = mContain.container.GetItem(i) as OperatingExchangeItem;
            item.mOperatingID = mMsg2818.baseItem.marketId;
        }
    }

    public void RefreshExchange(object param)
    {
        if (param == null)
        {
            return;
        }
        var data = param as ProtoMarket.C2819_MarketExchangeRespMessage;
        // Replies for another market are ignored: a reply for market 5 does nothing while this
        // window shows market 7.
        if (mMsg2818.baseItem.marketId != data.marketId)
        {
            return;
        }
        for (int i = 0; i < mContain.container.Count; i++)
        {
            OperatingExchangeItem item = mContain.container.GetItem(i) as OperatingExchangeItem;
            // Only the first item with a matching exchangeId is updated.
            if (item.mExchange.exchangeId != data.exchangeId)
            {
                continue;
            }
            item.PlayExchange(data.timesLimit);
            break;
        }
    }
}
