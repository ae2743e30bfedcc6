using ProtoVip;
using UnityEngine;

/// <summary>
/// The VIP main screen ("VipMainUI") of VipModule. It keeps the panel data it is opened or
/// refreshed with (PlazaModule's SWITCH_VIP), and a gift-receive answer refreshes the level page
/// whose gift was bought.
/// </summary>
public class VipView : ASteinUIBase
{
    private object mData;
    private ContainerWidget mLevelContain;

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
        switch (widget.widgetGo.name)
        {
            case "LevelContain":
                mLevelContain = widget as ContainerWidget;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        mLevelContain.SetPrefab(Module.LoadGameObject("VipInfoItem").EnsureComponent<VipInfoItem>());
    }

    public override void OnStart(object param = null)
    {
        ((VipModule)Module).VipMain = this;
        Refresh(param);
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnStop(object param = null)
    {
        base.OnStop(param);
        ((VipModule)Module).VipMain = null;
    }

    /// <summary>
    /// Takes new panel data; a C0990 panel answer is also kept on the module and shows one page a
    /// level.
    /// </summary>
    public void Refresh(object param)
    {
        mData = param;
        C0990_VipPanelRespMessage panel = param as C0990_VipPanelRespMessage;
        if (panel != null)
        {
            ((VipModule)Module).InitializeData = panel;
            mLevelContain.SetContents(panel.items.ConvertAll<object>(level => new VipItemInfoVo { CurVipLevel = level.vipLevel, Purview = level.purviews,
                Gift = level.gift, State = (EnumBlessingState)level.blessingState, ShopID = level.shopId, isBuyedGift = level.buyedGift }).ToArray());
            mLevelContain.container.Reposition();
        }
    }

    /// <summary>
    /// Marks the gift of the given VIP level bought and redraws that level's page.
    /// </summary>
    public void RefreshGiftResult(int vipLevel)
    {
        foreach (VipInfoItem item in gameObject.GetComponentsInChildren<VipInfoItem>())
        {
            if (item.mInfoVo != null && item.mInfoVo.CurVipLevel == vipLevel)
            {
                item.mInfoVo.isBuyedGift = true;
                item.SetContent(item.mInfoVo);
            }
        }
    }
}
