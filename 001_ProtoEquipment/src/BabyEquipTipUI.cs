/*
 * Hosts BabyEquipTipItem panels in a container and closes itself when any panel raises item event
 * 0. OnStart stores the TipsData; OnOpenBegin turns its data into the item list and chooses which
 * panel shows operate buttons; OnStop clears the items. RefreshProperty lets other code make every
 * open panel re-read its attributes.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 宝宝装备tips
/// </summary>
public class BabyEquipTipUI : ASteinUIBase {
    private ContainerWidget container;
    private TipsData tipsData = null;

    public override void OnPostWidgetAssemble(WidgetBase widget) {
        base.OnPostWidgetAssemble(widget);
        // Any widget of Container type is kept, so if the layout had several, the last one
        // assembled is used.
        switch (widget.data.type) {
        case SteinUIWidgetType.Container:
            container = widget as ContainerWidget;
            break;
        default:
            break;
        }
    }

    /// <summary>
    /// Needs the container cached by OnPostWidgetAssemble. The close handler is subscribed before
    /// the prefab is set.
    /// </summary>
    protected override void ManualAssembleUI() {
        base.ManualAssembleUI();
        BabyEquipTipItem item = this.Module.LoadGameObject("babyEquip_tips_item").EnsureComponent<BabyEquipTipItem>();
        item._moduleId = this._module.ModuleID;
        container.container.OnItemEvent += HandleOnItemEvent;
        container.SetPrefab(item);
    }

    public override UIAnimatorType OpenAnim {
        get {
            return UIAnimatorType.SlideFromLeft;
        }
    }

    private void HandleOnItemEvent(int eventOp, ASUIItemBase item) {
        if (eventOp == 0) {
            SelfClose();
        }
    }

    public override string DefaultLayer {
        get {
            return "Tip";
        }
    }

    public override string Displayer {
        get {
            return "Main";
        }
    }

    public override void OnStart(object param) {
        tipsData = param as TipsData;
    }

    /// <summary>
    /// tipsData.data may be one ItemCell or an ItemCell array, and any other type gives an empty
    /// list. With exactly one item, that item shows buttons for the source. With several, only
    /// index 1 does, so for a pair the second panel gets them.
    /// </summary>
    public override void OnOpenBegin() {
        if (tipsData == null) { return; }

        //参数转换
        List<ItemCell> data=new List<ItemCell>();
        if (tipsData.data is ItemCell) {
            data.Add(tipsData.data as ItemCell);
        }
        else {
            var arr = tipsData.data as ItemCell[];
            if (arr != null) {
                data.AddRange(arr);
            }
        }
        container.SetContents(data.ToArray());

        if (container.container.Count == 1) {
            //单个显示按钮
            BabyEquipTipItem item = container.container.GetItem(0) as BabyEquipTipItem;
            if (item != null) {
                item.ShowOperateBtn(true, tipsData.source);
            }
        }
        else {
            //多个显示按钮
            for (int i = 0; i < container.container.Count; i++) {
                BabyEquipTipItem item = container.container.GetItem(i) as BabyEquipTipItem;
                if (item != null) {
                    if (i == 1) item.ShowOperateBtn(true, tipsData.source);
                    else item.ShowOperateBtn(false, tipsData.source);
                }
            }
        }
    }

    public override void OnOpenComplete() {
        base.OnOpenComplete();
    }

    public override void OnStop(object param) {
        container.container.Clear();
    }

    public void OnMaskClick() {
        SelfClose();
    }

    //强化和洗练后的属性刷新使用
    public void RefreshProperty() {
        for (int i = 0; i < container.container.Count; i++) {
            BabyEquipTipItem item = container.container.GetItem(i) as BabyEquipTipItem;
            if (item == null) continue;
            item.RefreshProperty(false);
        }
    }
}
