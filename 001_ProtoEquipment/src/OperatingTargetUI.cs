/*
 * Lists the targets of one market event from a detail message, one OperatingTargetItem per target,
 * and records the market id in mOperatingID for the claim requests of the sub-items. OnStart
 * stores the message and OnOpenComplete reads it, so they must run in that order. RefreshGetted
 * applies a receive response both to the matching row and to its stored content.
 */
using UnityEngine;
using Albenor.Commons.Network;
using ProtoMarket;
using ProtoCommon;
using ProtoGoodsCommon;
using Ionic.Zlib;

public class OperatingTargetUI : ASteinUIBase
{
    SUIWrapContainerWidget mContain;
    C2820_MarketTargetDetailRespMessage mMsg2820;
    /// <summary>
    /// Public and set in OnOpenComplete; OperatingTargetSubItem.OnClickGet reads it from this panel
    /// when it sends a claim, and it holds the int default 0 until the panel has opened.
    /// </summary>
    public int mOperatingID;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "CONTAIN":
                mContain = widget as SUIWrapContainerWidget;
                break;
        }
    }
    public override string DefaultLayer
    {
        get { return "main"; }
    }
    public override string Displayer
    {
        get { return "Main"; }
    }
    public override void OnStart(object param = null)
    {
        mMsg2820 = param as C2820_MarketTargetDetailRespMessage;
    }
    public override void OnStop(object param = null)
    {
        mContain.container.Clear();
    }
    /// <summary>
    /// Same panelType mapping as the sign panel: 5 gives 70, values with no case give 60, and a
    /// missing message or base item gives 1.
    /// </summary>
    public int ParentUIIndex
    {
        get
        {
            if (mMsg2820 == null || mMsg2820.baseItem == null) return 1;
            else
            {
                switch (mMsg2820.baseItem.panelType)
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
    }

    public override int[] BackBgUI
    {
        get { return new int[] { 72, ParentUIIndex }; }
    }

    public override void OnOpenBegin()
    {
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        OperatingTargetItem prefab = SteinGeneralUtils.EnsureComponent<OperatingTargetItem>(this.Module.LoadGameObject("OPERATING_TARGET_ITEM"));
        // The template is tagged with the operating module id before rows are cloned from it.
        prefab.SetModule(XBModuleDefine.DefineOperating.MODULE_ID);
        mContain.SetPrefab(prefab);
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mOperatingID = mMsg2820.baseItem.marketId;
        // Cleared before filling, so reopening with a new message does not keep rows from the
        // previous one.
        mContain.container.Clear();
        mContain.SetContents(mMsg2820.targetList.ToArray(), -1);
        mContain.container.Reposition();
    }

    public void RefreshGetted(object param)
    {
        if (param == null) return;
        C2821_MarketTargetReceiveRespMessage mMsg2821 = param as C2821_MarketTargetReceiveRespMessage;
        if (mMsg2820.baseItem.marketId != mMsg2821.marketId) return;
        // Only the first row whose condId matches is updated, using the target data carried in the
        // response.
        for (int i = 0; i < mContain.container.Count; i++)
        {
            OperatingTargetItem widget = mContain.container.GetItem(i) as OperatingTargetItem;
            if (widget.mTarget.condId != mMsg2821.targetItem.condId) continue;
            widget.PlayGetted(mMsg2821.targetItem);
            break;
        }
        // The stored content is patched as well, so content bound again from mContents shows the
        // new recvStatus instead of the old one.
        for (int i = 0; i < mContain.container.mContents.Count; i++)
        {
            MarketTargetItem obj = mContain.container.mContents[i] as MarketTargetItem;
            if (obj.condId == mMsg2821.targetItem.condId)
            {
                obj.recvStatus = mMsg2821.targetItem.recvStatus;
                break;
            }
        }
    }
}
