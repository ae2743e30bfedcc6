/*
 * Renders one goods row of a shop list from a ShopItemInfoItem. The row shows icon, name, stack
 * count, quality, level, effect, chip flag and the price of the first consumed token. The price is
 * tinted red when the player holds less of that token than the price. ClickBuyBtn opens the buy
 * window with the goods data and passes mShopId, set through SetShopId, to the shop module.
 */
using UnityEngine;
using ProtoShop;


public class GoodsItem : ASUIItemBase
{
    #region control
    private LableWidget mGoodName;
    private UILabel mGoodPrice;
    private UISprite mQualityFrame;
    private UISprite mBuyType;
    private UIIcon mGoodIcon;
    private UILabel mLevel;
    private UILabel mCount;
    private GameObject mEffect;
    private UISprite mChip;
    public GameObject buyObj;
    #endregion
    private ProtoShop.ShopItemInfoItem mGoodsData; //商品信息
    private ItemCell mCell;
    public int mShopId;

    #region loadController
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.data.type)
        {
            case SteinUIWidgetType.Label:
                switch (widget.widgetGo.name)
                {
                    case "NameLabel":
                        mGoodName = widget as LableWidget;
                        break;
                    case "CoinLabel":
                        mGoodPrice = (widget as SUILableWidget).lable;
                        break;
                    case "LEVEL":
                        mLevel = (widget as SUILableWidget).lable;
                        break;
                    case "Count":
                        mCount = (widget as SUILableWidget).lable;
                        break;
                }
                break;
            case SteinUIWidgetType.Sprite:
                switch (widget.widgetGo.name)
                {
                    case "quality_frameSprite":
                        SUISpriteWidget qualityFrame = widget as SUISpriteWidget;
                        mQualityFrame = qualityFrame.sprite;
                        break;
                    case "ItemIcon":
                        mGoodIcon = widget.widgetGo.GetComponent<UIIcon>();
                        break;
                    case "CoinSprite":
                        mBuyType = (widget as SUISpriteWidget).sprite;
                        break;
                    case "Chip":
                        mChip = (widget as SUISpriteWidget).sprite;
                        break;
                }
                break;
                case SteinUIWidgetType.Effect:
                mEffect = widget.widgetGo;
                break;
            case SteinUIWidgetType.Button:
                if (widget.widgetGo.name.Equals("BuyButton"))
                {
                    buyObj = widget.widgetGo;
                }
                break;
        }
    }
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }
        // _itemData is stored before the type check, so content of another type is kept there
        // while the row's view stays unchanged.
        _itemData = content;
        mGoodsData = content as ProtoShop.ShopItemInfoItem;

        if(mGoodsData == null)
        {
            return;
        }

        // The cell uses the goods' real num, and mCount shows it only when it is above 1.
        mCell = CommonTools.GetItemCell(mGoodsData.goodsBaseItem.item, mGoodsData.goodsBaseItem.num);

        mGoodIcon.IconID = mCell.data.imageId;
        mGoodName.Text = mCell.data.name;
        mCount.text = mCell.count > 1 ? mCell.count.ToString() : string.Empty;
        CommonTools.SetQuality(mQualityFrame, mCell.data.qualityType);
        CommonTools.SetGoodsLevel(mLevel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);
        GameRolePlayer gameroler = RoleCharacter.GetInstance().RolePlayer;
        int type = mGoodsData.consumeTokens[0].tokenId;
        int price = mGoodsData.consumeTokens[0].price;

        CommonTools.SetTokenTypeSmallIcon(mBuyType, type);
        mBuyType.MakePixelPerfect();

        int att = gameroler.GetTokenAtt(type);
        // Example: a price of 50 with 40 of that token shows "[ff0000]50". With 50 or more it uses
        // the default colour prefix.
        mGoodPrice.text = (att >= price ? CommonTools.General : "[ff0000]") + price;
        
    }
    #endregion


    #region ClickEvent
    //购买
    public void ClickBuyBtn()
    {
        // The buy window receives the goods data as its open parameter, and the shop id is sent in
        // a second module call.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShop.MODULE_ID,XBModuleDefine.DefineShop.UI_BUY, mGoodsData);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShop.MODULE_ID, XBModuleDefine.DefineShop.Opt_OpenBuyCommonUI, mShopId);
    }
    public void ClickGoodItem()
    {
        // Tips open for the cell built in SetContentImpl, so content must be set before this is
        // clicked.
        TipsUtils.OpenTips(TipsSource.NPCShop, mCell);
    }
    #endregion


    /// <summary>
    /// set the shopId
    /// </summary>
    public void SetShopId(int shopid)
    {
        mShopId = shopid;
    }
}
