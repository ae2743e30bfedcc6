/*
 * Shows one friend row in the gift-giving shop view and sends a purchase request for that friend.
 * OnPostWidgetAssemble binds child widgets by GameObject name and wires the send button.
 * SetContentImpl stores the GiftsShopTempl and fills the head icon, name, level and relation text
 * from it. The click handler reads that stored template later, so a row needs content before its
 * button is used.
 */
using UnityEngine;

/// <summary>
/// 赠送商品界面好友item
/// </summary>
public class GiftsShopItem : ASUIItemBase
{
    // 头像
    private UIIcon mHeadIcon;
    // 职业名称
    private UILabel roleName;
    // 等级
    private UILabel roleLevel;
    // 关系
    private UILabel mRelationLabel;
    // 是否是msdk好友
    private UISprite mMsdkIcon;
    // 赠送按钮
    private GameObject mCallBack;
    // 商店赠送物品
    private GiftsShopTempl item;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched only by GameObject name. A child whose name is not listed here is
        // ignored, so renaming one in the prefab leaves its field unset.
        switch (widget.widgetGo.name)
        {
            case "Icon":
                mHeadIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Name":
                roleName = (widget as SUILableWidget).lable;
                break;
            case "Level":
                roleLevel = (widget as SUILableWidget).lable;
                break;
            case "Relation":
                mRelationLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MsdkIcon":
                mMsdkIcon = widget.widgetGo.GetComponent<UISprite>();
                // The marker is hidden as soon as it is bound, and no code in this class shows it
                // again.
                mMsdkIcon.gameObject.SetActive(false);
                break;
            case "GivBack":
                UIEventListener.Get(widget.widgetGo).onClick = OnGivBackOnclik;
                break;
        }
    }
    /// <summary>
    /// Builds a shop buy request from the stored template. forRoleId is set to the row's friend
    /// role id, so the purchase is made for that friend. The notification fetched with id 471
    /// carries this C0471 request.
    /// </summary>
    private void OnGivBackOnclik(GameObject go)
    {
        ProtoShop.C0471_ShopGoodsBuyReqMessage info = new ProtoShop.C0471_ShopGoodsBuyReqMessage();
        info.shopId = item.shopId;
        info.itemId = item.itemId;
        info.buyNumber = item.buyNumber;
        info.forRoleId = item.item.roleId;
        Albenor.Commons.Network.Notification noti = GameServerHelper.GetInstance().GetMessage(471);
        noti.SetData(info);
        GameServerHelper.GetInstance().SendMessage(noti);
    }
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        // Kept in a field because the click handler reads the shop, item and friend ids from it
        // later.
        item = content as GiftsShopTempl;
        CommonTools.SetCareerHead(mHeadIcon, item.item.career, item.item.headIcon);
        roleName.text = item.item.name;
        roleLevel.text = item.item.level.ToString();
        // The relation type picks a localized string id, and for type 1 the id also depends on
        // whether sex == 1. Values other than -1, 0, 1 and 2 leave the label with the text a
        // previous row set.
        switch (item.item.relationType)
        {
            case -1:
                mRelationLabel.text = ManualLangCommon.GetString(94107); // 其他关系：-1
                break;
            case 1:
                mRelationLabel.text = ManualLangCommon.GetString(item.item.sex == 1 ? 26013 : 26014);
                break;
            case 2:
                mRelationLabel.text = ManualLangCommon.GetString(26015);
                break;
            case 0:
                mRelationLabel.text = ManualLangCommon.GetString(19010);
                break;
        }
    }
}
