/*
 * Shows a panel of the role's buff icons, fed by the buff-list response passed to OnStart.
 * OnPostWidgetAssemble must run first: it binds the container, the background sprite and the
 * press-to-close widget, and ManualAssembleUI then gives the container its item prefab.
 * SetBuffContainer fills the container, and OnTableReposition keeps the background height matched
 * to the laid-out icons.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuffUI : ASteinUIBase
{
    const float BUFF_ITEM_SPACE = 80.0f;

    ProtoRole.C0313_RoleBuffListRespMessage  mBufMsg;
    ContainerWidget buffContainer;
    UISprite bg;

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are told apart by their declared type, so the layout is expected to hold one
        // container, one sprite and one "Other" widget that closes the panel.
        switch (widget.data.type)
        {
            case SteinUIWidgetType.Container:
                buffContainer = widget as ContainerWidget;
                buffContainer.container.onReposition += OnTableReposition;
                break;
            case SteinUIWidgetType.UISprite:
                var sprite = widget as SUISpriteWidget;
                bg = sprite.sprite;
                break;
            case SteinUIWidgetType.Other:
                UIEventListener.Get(widget.widgetGo).onPress = Close;
             break;
        }

    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Relies on buffContainer already being set by OnPostWidgetAssemble.
        BuffIconItem prefab = Module.LoadGameObject("buff_item").EnsureComponent<BuffIconItem>();
        buffContainer.SetPrefab(prefab);
    }

    public override void OnStart(object param = null)
    {
        mBufMsg = param as ProtoRole.C0313_RoleBuffListRespMessage;
        // A missing message or an empty list hides both the icons and the background rather than
        // closing the panel.
        if (mBufMsg == null || mBufMsg.buffList.Count == 0)
        {
            buffContainer.widgetGo.SetActive(false);
            bg.gameObject.SetActive(false);
        }
        else
        {
            buffContainer.widgetGo.SetActive(true);
            bg.gameObject.SetActive(true);
            SetBuffContainer();
        }
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param = null)
    {
        
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        buffContainer.container.Clear();
    }

    void SetBuffContainer()
    {
        List<ProtoRole.RoleBuffListItem> list = new List<ProtoRole.RoleBuffListItem>();
        for (int i = 0; i < mBufMsg.buffList.Count; i++)
        {
            // Only buffs with a positive iconId are kept, and at most 10 of them, so the eleventh
            // and later qualifying buffs are dropped.
            if (mBufMsg.buffList[i].iconId > 0 && list.Count < 10)
            {
                list.Add(mBufMsg.buffList[i]);
            }
        }
        // Buffs exist but none has an icon, so the panel closes itself instead of showing an empty
        // frame.
        if (list.Count <= 0)
        {
            SelfClose();
            return;
        }
        buffContainer.container.Clear();
        buffContainer.SetContents(list.ToArray());
        buffContainer.container.Reposition();

        UITable table = buffContainer.widgetGo.GetComponent<UITable>();
        table.enabled = true;
        table.Reposition();
        table.repositionNow = true;
        // The background is the content height plus 20, so icons 160 units tall give a 180 high
        // background.
        Bounds bounds= NGUIMath.CalculateRelativeWidgetBounds(buffContainer.container.transform,true);
        bg.height = (int)(bounds.size.y + 20f);

    }

    /// <summary>
    /// Runs after each container reposition so the background follows the final layout, not just
    /// the first measurement in SetBuffContainer.
    /// </summary>
    void OnTableReposition()
    {
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(buffContainer.container.transform, true);
        bg.height = (int)(bounds.size.y + 20f);
    }

    public void Close(GameObject pObj, bool bPress)
    {
        // Closes on the press-down event only; the release call passes false and is ignored.
        if (bPress)
        {
            SelfClose();
        }
    }
}
