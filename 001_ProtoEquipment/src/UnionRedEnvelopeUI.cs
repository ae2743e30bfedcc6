/*
 * Panel listing the red packets of a 2829 detail response. OnStart keeps the response, and
 * ManualAssembleUI gives the container a UnionRedEnvelopeTemplate prefab. OnOpenComplete stamps
 * each packet with the base item's market id and fills the container. ParentUIIndex chooses which
 * operating window serves as the background through BackBgUI.
 */
using Albenor.Commons.Network;
using UnityEngine;
using ProtoMarket;
using ProtoCharge;

public class UnionRedEnvelopeUI : ASteinUIBase
{
    ContainerWidget mContain;
    /// <summary>
    /// Must be set through OnStart before the panel opens, since OnOpenComplete reads its packets.
    /// </summary>
    public C2829_MarketRedPacketDetailRespMessage mMsg2829;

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
        mMsg2829 = param as C2829_MarketRedPacketDetailRespMessage;
    }

    public override void OnStop(object param = null)
    {
    }
    public int ParentUIIndex
    {
        get
        {
            // Without a response or a base item, the main operating window is used.
            if (mMsg2829 == null || mMsg2829.baseItem == null)
            {
                return XBModuleDefine.DefineOperating.UI_MAIN;
            }
            switch (mMsg2829.baseItem.panelType)
            {
                // Only LeftNav maps to UI_MAIN; every other panel type, known or not, maps to
                // UI_LIMIT_MAIN.
                case (int)RedEnvelopeSource.LeftNav: return XBModuleDefine.DefineOperating.UI_MAIN;
                case (int)RedEnvelopeSource.Operating: return XBModuleDefine.DefineOperating.UI_LIMIT_MAIN;
                case (int)RedEnvelopeSource.Union: return XBModuleDefine.DefineOperating.UI_LIMIT_MAIN;
                case (int)RedEnvelopeSource.Pk: return XBModuleDefine.DefineOperating.UI_LIMIT_MAIN;
                case (int)RedEnvelopeSource.Personal: return XBModuleDefine.DefineOperating.UI_LIMIT_MAIN;
                default: return XBModuleDefine.DefineOperating.UI_LIMIT_MAIN;
            }
        }
    }
    public override int[] BackBgUI
    {
        get
        {
            // The background is the operating module's source window: [module ID, UI index].
            return new int[] { XBModuleDefine.DefineOperating.MODULE_ID, ParentUIIndex };
        }
    }

    public override void OnOpenBegin()
    {
    }
	
	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
        UnionRedEnvelopeTemplate item = SteinGeneralUtils.EnsureComponent<UnionRedEnvelopeTemplate>(Module.LoadGameObject("UnionRedEnvelopeTemplate"));
        item.SetModule(72);
        mContain.SetPrefab(item);
	}

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        foreach(var packet in mMsg2829.packets)
        {
            // Every packet gets the base item's market id, which the template sends in its market
            // consume request; with no base item the packets keep their own ids.
            if (mMsg2829.baseItem != null) packet.marketId = mMsg2829.baseItem.marketId;
        }
        // Contents are passed as an array, and Reposition then lays the entries out.
        mContain.SetContents(mMsg2829.packets.ToArray());
        mContain.container.Reposition();
    }

    public void OnClickGet()
    {
    }

    public void RefreshGetted()
    {
    }
}
