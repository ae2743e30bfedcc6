/*
 * Shows a gift panel that displays one gift item and its token price, and lists the player's
 * friends as rows to send it to. OnStart reads everything from the gift-info response message it
 * is handed, and stores that message so the friend list can be rebuilt later without a new
 * request. OnStart uses the widgets bound in OnPostWidgetAssemble directly, so those widgets must
 * be assembled before it runs. OnSearchClick filters the same stored friends by name and refills
 * the container the same way. The Default object is shown whenever the resulting list is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoShop;
using ProtoCommon;

/// <summary>
/// 礼物赠送面板
/// </summary>
public class GiftsShopMainUI : ASteinUIBase
{
    private CommonTokenHelper mCurrencyHelper;
    private GameObject mCloseBtn;
    /// <summary>
    /// Rows handed to the container as an array. The list is cleared and refilled on every OnStart
    /// and search, so rows never carry over from an earlier fill.
    /// </summary>
    private List<GiftsShopTempl> shop = new List<GiftsShopTempl>();
    private ContainerWidget mGigtsGroup;

    /// <summary>
    /// Item cells built from the message's goods. Only entry 0 is displayed and passed to the tips
    /// popup, so the goods list must hold at least one entry.
    /// </summary>
    private List<ItemCell> cell = new List<ItemCell>();

    private CommonConsumeHelper mGiftsGoods;
    private UILabel mPrice;
    private UISprite mtype;

    private UILabel minstructions;
    /// <summary>
    /// Kept from OnStart so OnSearchClick can rebuild or filter the friend rows from the same data.
    /// </summary>
    private C0474_ShopGiftInfoRespMessage pmsg;

    private UIInput searchInput;            //搜索输入框
    private UILabel searchLabel;            //搜索标签
    private GameObject mDefault;
    #region ItemData
    UIIcon mIcon;
    UILabel mName;
    UILabel mNum;
    UISprite mQuality;
    GameObject mEffect;
    #endregion
    /// <summary>
    /// Binds widgets by their GameObject name; any name not listed here is ignored. The "bg" widget
    /// is wired to open tips for the gift item.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "CloseButton":
                UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o)
                {
                    SelfClose();
                };
                break;
            case "searchInput":
                searchInput = widget.widgetGo.GetComponent<UIInput>();
                break;
            case "inputLabel":
                searchLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GigtsGroup":
                mGigtsGroup = widget as ContainerWidget;
                break;
            case "Default":
                mDefault = widget.widgetGo;
                break;
            case "Price":
                mPrice = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "instructions"://翻译说明
                 minstructions = widget.widgetGo.GetComponent<UILabel>();
                 break;
            case "type":
                mtype = widget.widgetGo.GetComponent<UISprite>();
                break;
            #region ItemData
            case "icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "num":
                mNum = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "effect":
                mEffect = widget.widgetGo;
                break;
            case "bg":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickConsumeLink;
                break;
            #endregion
        }
    }

    public override void OnStart(object param = null)
    {
        // The param is cast with "as", so it must be a gift-info response message; any other type
        // gives null here and the next line dereferences it.
        pmsg = param as C0474_ShopGiftInfoRespMessage;
        mPrice.text = pmsg.token.num.ToString();
        cell = CommonTools.GetItemCell(pmsg.goods);

        mIcon.IconID = cell[0].data.imageId;
        mName.text = cell[0].data.name;
        mNum.text = cell[0].count.ToString();
        CommonTools.SetQuality(mQuality, cell[0].data.qualityType);
        CommonTools.SetGoodsEffect(mEffect, cell[0].data.effectId);

        // Placeholder text for the search field, looked up by language id.
        searchLabel.text = ManualLangCommon.GetString(95249, false);

        // Both the container children and the row list are cleared before rebuilding, so reopening
        // the panel does not append duplicate rows.
        mGigtsGroup.container.Clear();
        shop.Clear();

        foreach (ShopGiftFriendItem item in pmsg.friends)
        {
            GiftsShopTempl shopdata = new GiftsShopTempl();
            //摆一次 赠送ID、次数 、 shopid （）
            shopdata.item = item;
            // Every row gets the same buyNumber, itemId and shopId from the message; only the
            // friend entry differs between rows.
            shopdata.buyNumber = pmsg.buyNumber;
            shopdata.itemId = pmsg.itemId;
            shopdata.shopId = pmsg.shopId;
            shop.Add(shopdata);
        }
        // The Default object is visible only when the message has zero friends.
        mDefault.gameObject.SetActive(shop.Count <= 0);
        // SetContents receives a snapshot array of the rows, and Reposition then lays out the
        // newly created children.
        mGigtsGroup.SetContents(shop.ToArray());
        mGigtsGroup.container.Reposition();
    }

    public void OnClickConsumeLink(GameObject pObj)
    {
        // Always shows tips for the first goods cell, the same one displayed in OnStart.
        TipsUtils.OpenTips(TipsSource.None, cell[0]);
    }

    /// <summary>
    /// An empty or null input restores the full friend list. Any other input keeps only friends
    /// whose name equals it exactly with string ==, which is case-sensitive with no partial match:
    /// with a friend named "Alice", input "Ali" gives zero rows and shows Default.
    /// </summary>
    public void OnSearchClick()
    {
        if(string.IsNullOrEmpty(searchInput.value))
        {
            shop.Clear();
            mGigtsGroup.container.Clear();
            foreach (ShopGiftFriendItem item in pmsg.friends)
            {
                GiftsShopTempl shopdata = new GiftsShopTempl();
                //摆一次 赠送ID、次数 、 shopid （）
                shopdata.item = item;
                shopdata.buyNumber = pmsg.buyNumber;
                shopdata.itemId = pmsg.itemId;
                shopdata.shopId = pmsg.shopId;
                shop.Add(shopdata);
            }
            mDefault.gameObject.SetActive(shop.Count <= 0);
            mGigtsGroup.SetContents(shop.ToArray());
            mGigtsGroup.container.Reposition();
        }
        else
        {
            mGigtsGroup.container.Clear();
            shop.Clear();
            foreach (ShopGiftFriendItem item in pmsg.friends)
            {
                // Exact, case-sensitive whole-name comparison.
                if (item.name == searchInput.value)
                {
                    GiftsShopTempl shopdata = new GiftsShopTempl();
                    //摆一次 赠送ID、次数 、 shopid （）
                    shopdata.item = item;
                    shopdata.buyNumber = pmsg.buyNumber;
                    shopdata.itemId = pmsg.itemId;
                    shopdata.shopId = pmsg.shopId;
                    shop.Add(shopdata);
                }
            }
            mDefault.gameObject.SetActive(shop.Count <= 0);
            mGigtsGroup.SetContents(shop.ToArray());
            mGigtsGroup.container.Reposition();
        }
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Loads the GiftsShopItem prefab, makes sure it carries a GiftsShopItem component, and
        // sets it as the container template; SetContents relies on this prefab to build its rows.
        GiftsShopItem item1 = SteinGeneralUtils.EnsureComponent<GiftsShopItem>(Module.LoadGameObject("GiftsShopItem"));
        mGigtsGroup.SetPrefab(item1);
    }

    public override void OnOpenBegin()
    {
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

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }
}

/// <summary>
/// Data for one friend row: the friend entry plus the shop, item and purchase-count values copied
/// from the response message.
/// </summary>
class GiftsShopTempl
{
    //摆一次 赠送ID、次数 、 shopid （）
    public ShopGiftFriendItem item;

    public int shopId;
    public int itemId;
    public int buyNumber;
}
