/*
 * Shows one or more equipment item tips in a container and keeps suit-info requests flowing while
 * the window is open. OnStart stores the TipsData from the opener. OnOpenBegin turns its payload,
 * a single ItemCell or an ItemCell array, into container contents and decides which entry shows
 * the operate button. OnOpenComplete starts a repeating call that sends one queued SuitManager
 * request per tick. OnStop clears the container, stops that call and empties SuitManager's queue,
 * while TipsModule drives RefreshProperty and RefreshLookOtherSuit.
 */
using UnityEngine;
using ProtoEquipment;
using System.Collections.Generic;

public class OutfitTipsUI : ASteinUIBase {
    private ContainerWidget container;
    TipsData tipsData;
    public override void OnPostWidgetAssemble( WidgetBase widget ) {
        base.OnPostWidgetAssemble( widget );

        switch ( widget.data.type ) {
            case SteinUIWidgetType.Container:
            // Any widget of Container type is stored here; if several are assembled, the last one
            // wins.
            container = widget as ContainerWidget;
            break;
        }
    }

    protected override void ManualAssembleUI() {
        base.ManualAssembleUI();
        OutfitTipsItem outfit_tips_item = SteinGeneralUtils.EnsureComponent<OutfitTipsItem>(base.Module.LoadGameObject("outfit_tips_item"));
        outfit_tips_item._moduleId = _module.ModuleID;
        // Item events from the tip entries arrive in HandleOnItemEvent, which only acts on
        // TipsModule.OUTFIT_TIP_CLOSE.
        container.container.OnItemEvent += HandleOnItemEvent;
        container.SetPrefab( outfit_tips_item );
    }

    public override UIAnimatorType OpenAnim { 
        get { return UIAnimatorType.Fade; } }
    void HandleOnItemEvent (int eventOp, ASUIItemBase item)
    {
        if(eventOp==TipsModule.OUTFIT_TIP_CLOSE)
        {
            SelfClose();
        }
    }

    public override string DefaultLayer
    {
        get { return "Tip"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }
    public override float Depth
    {
        get
        {
            return _uiMainPanel.depth;
        }
        set
        {
            // The setter truncates the float to int before passing it to NGUITools.AdjustDepth,
            // while the getter reads the main panel's depth.
            NGUITools.AdjustDepth(gameObject, (int)value);
        }
    }

    public override void OnStart(object param)
    {
        tipsData = param as TipsData;
    }

    public override void OnOpenBegin()
    {

        // When OnStart received null or a payload that is not TipsData, nothing is placed in the
        // container.
        if (tipsData == null)
            return;

        var contents = new List<ItemCell>();
        if (tipsData.data is ItemCell)
            contents.Add(tipsData.data as ItemCell);
        else if (tipsData.data is ItemCell[])
        {
            contents.AddRange((ItemCell[])tipsData.data);
        }

        container.SetContents(contents.ToArray());

        // One entry gets the operate button. With two entries, as TipsUtils.OpenEquipmentTips
        // builds them ({worn item, candidate}), only index 1, the candidate, shows it, and index 0
        // has it hidden.
        if (container.container.Count == 1)
        {
            var item = container.container.GetItem(0) as OutfitTipsItem;
            if (item != null)
            {
                item.ShowOperateBtn(true, tipsData.source);
            }
        }
        else
        {
            for (int i = 0; i < container.container.Count; i++)
            {
                var item = container.container.GetItem(i) as OutfitTipsItem;
                if (item != null)
                {
                    if (i == 1)
                    {
                        item.ShowOperateBtn(true, tipsData.source);
                    }
                    else
                    {
                        item.ShowOperateBtn(false, tipsData.source);
                    }
                }
            }
        }
    }

    public override void OnOpenComplete() {
        base.OnOpenComplete();
        // Starts at once and repeats every 0.3 s. Each tick sends at most one queued request, so
        // five queued requests take about five ticks.
        InvokeRepeating("SuitInfoRequest", 0.0f, 0.3f);
    }

    public override void OnStop(object param)
    {
        container.container.Clear();
        CancelInvoke("SuitInfoRequest");
        // Requests still queued are dropped so a later tip window does not send them.
        SuitManager.GetInstance().RequestClear();
    }

    public void OnMaskClick() { 
        SelfClose();
    }

    public void RefreshProperty() {
        for (int i = 0; i < container.container.Count; i++) {
            var item = container.container.GetItem(i) as OutfitTipsItem;
            // Only items whose RoleID is 0 are refreshed. Items with a RoleID are refreshed
            // through RefreshLookOtherSuit.
            if (item == null || item.RoleID != 0) {
                continue;
            }
            item.RefreshProperty();
        }
    }

    public void RefreshLookOtherSuit() {
        var suit = SuitManager.GetInstance().LookSuit;
        for (int i = 0; i < container.container.Count; i++) {
            var item = container.container.GetItem(i) as OutfitTipsItem;
            // Refreshes only items whose RoleID equals the target role of SuitManager.LookSuit.
            if (item.RoleID == suit.targetRoleId) {
                item.RefreshProperty();
            }
        }
    }

    public void SuitInfoRequest(){
        // The count is checked first because SendSuitRequest dequeues, and Queue.Dequeue throws on
        // an empty queue.
        if (SuitManager.GetInstance().SuitRequestCount > 0)
        {
            SuitManager.GetInstance().SendSuitRequest();
        }
    }
}
