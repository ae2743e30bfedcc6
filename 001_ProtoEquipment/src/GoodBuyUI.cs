/*
 * Shows a buy dialog for one shop goods passed to OnStart: icon, name, quality frame, unit price
 * and currency icons from the first consumed token, a quantity and a total price. The quantity
 * exists only as label text, and every handler parses it back with Convert.ToInt32 to recompute
 * the total. The shop id arrives separately through SetShopID and goes into purchase request 471,
 * sent by ClickBuyBtn. The player guide can also trigger ClickBuyBtn through the confirm button.
 */
using System;
using ProtoCommon;
using ProtoShop;
using Albenor.Commons.Network;

public class GoodBuyUI : ASteinUIBase
{
    private LableWidget mGoodName;
    private UILabel mGoodPrice;
    private LableWidget mGoodBuyNum;
    private UILabel mGoodTotalPrice;
    private UIIcon mGoodIcon;
    private UISprite mQualityFrame;
    private SUISpriteWidget mBuyType;
    private SUISpriteWidget mBuyType_Total;
    private ButtonWidget mNumPlusBtn;
    private ButtonWidget mNumMinusBtn;
    private ButtonWidget mConfirmBuy;
    private ButtonWidget mCancel;

    private ButtonWidget mBuyBtn;
    private ProtoShop.ShopItemInfoItem mGoodsData; //商品信息
    private int mShopId;

    public override void OnStart(object param = null)
    {
        mGoodsData = param as ProtoShop.ShopItemInfoItem;
        ItemCell cell = CommonTools.GetItemCell(mGoodsData.goodsBaseItem.item, 1);
        // Consumables and materials start at quantity 10, everything else at 1. The total is
        // quantity times unit price, so 10 × 25 = 250.
        if (cell.data.type == GoodsDataType.Consumable || cell.data.type == GoodsDataType.Material)
        {
            mGoodBuyNum.Text = "10";
        }
        else
        {
            mGoodBuyNum.Text = "1";
        }
        mGoodIcon.IconID = cell.data.imageId;
        mGoodName.Text = cell.data.name;
        // Only the first entry of consumeTokens supplies the price and both currency icons.
        mGoodPrice.text = mGoodsData.consumeTokens[0].price.ToString();
        mGoodTotalPrice.text = (Convert.ToInt32(mGoodBuyNum.Text) * Convert.ToInt32(mGoodPrice.text)).ToString();
        CommonTools.SetQuality(mQualityFrame, cell.data.qualityType);

        CommonTools.SetTokenTypeSmallIcon(mBuyType.sprite, mGoodsData.consumeTokens[0].tokenId);
        mBuyType.sprite.MakePixelPerfect();

        CommonTools.SetTokenTypeSmallIcon(mBuyType_Total.sprite, mGoodsData.consumeTokens[0].tokenId);
        mBuyType_Total.sprite.MakePixelPerfect();
    }
    public override void OnOpenBegin()
    {
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        ShowPlayGuide();
    }
    void ShowPlayGuide()
    {
        // When step 4 of the NPC shop guide is open, it is attached to the confirm button with
        // ClickBuyBtn as its action.
        if (!PlayerGuideManager.GetInstance().GuideIsOpen(XBModuleDefine.DefinePlayerGuide.NPCShop, 4))
        {
            return;
        }
        PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mConfirmBuy.widgetGo, ClickBuyBtn, XBModuleDefine.DefinePlayerGuide.NPCShop, 4);
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched by widget type first and then by GameObject name, so a known name
        // under another type is not cached.
        switch (widget.data.type)
        {
            case SteinUIWidgetType.Label:
                switch (widget.widgetGo.name)
                {
                    case "PriceLabel":
                        mGoodPrice = (widget as SUILableWidget).lable;
                        break;
                    case "TotalPriceLabel":
                        mGoodTotalPrice = (widget as SUILableWidget).lable;
                        break;
                    case "GoodsBuyNumLabel":
                        mGoodBuyNum = widget as LableWidget;
                        break;
                    case "GoodNameLabel":
                        mGoodName = widget as LableWidget;
                        break;
                }
                break;
            case SteinUIWidgetType.Button:
                switch (widget.widgetGo.name)
                {
                    case "BuyButton":
                        mConfirmBuy = widget as ButtonWidget;
                        break;
                    case "CancelButton":
                        mCancel = widget as ButtonWidget;
                        break;
                    case "NumMinusButton":
                        mNumMinusBtn = widget as ButtonWidget;
                        break;
                    case "NumPlusButton":
                        mNumPlusBtn = widget as ButtonWidget;
                        break;
                }
                break;
            case SteinUIWidgetType.Sprite:
                switch (widget.widgetGo.name)
                {
                    
                    case "CoinSprite":
                        mBuyType = widget as SUISpriteWidget;
                        break;
                    case "TotalCoinSprite":
                        mBuyType_Total = widget as SUISpriteWidget;
                        break;
                    case "quality_frameSprite":
                        SUISpriteWidget qualityFrame = widget as SUISpriteWidget;
                        mQualityFrame = qualityFrame.sprite;
                        break;
                    case "GoodIcoSprite":
                        mGoodIcon =widget.widgetGo.GetComponent<UIIcon>();
                        break;
                }
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

    }
    public override string DefaultLayer{get {return "main"; } }
    public override string Displayer{get{return  "Main";} } 
    public override UIAnimatorType OpenAnim{get{ return UIAnimatorType.CenterScale;}}
    public override void OnStop(object param = null)
    {

    }

    //取消
    public void ClickCancelBtn()
    {
        SelfClose();
    }
    public void ClickBuyBtn()
    {
        SendGoodsInfo(mShopId);
    }
    public void OnClickCloseBg()
    {
        SelfClose();
    }
    #region about send message to server
    private void SendGoodsInfo(int shopid = 1)
    {
        //new goods buy req message
        C0471_ShopGoodsBuyReqMessage msg = new C0471_ShopGoodsBuyReqMessage();
        // The request fields come from mShopId set by SetShopID, the goods' itemId and the
        // quantity parsed from the label.
        msg.shopId = mShopId;
        msg.itemId = mGoodsData.itemId;
        msg.buyNumber = Convert.ToInt32(mGoodBuyNum.Text);

        Notification sendNtf = GameServerHelper.GetInstance().GetMessage(471);
        sendNtf.SetData<C0471_ShopGoodsBuyReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(sendNtf);
    }
    #endregion
    #region about recieve message from server
    public void SetShopID(object param)
    {
        if (param == null)
        {
            return;
        }
        // param is unboxed as an int; null keeps the previous id.
        mShopId = (int)param;
    }
    #endregion
    #region about buy goods count
    public void QuickAdd()
    {
        // Steps up by 1 below 10 and by 10 from 10 upward, capped at 100, and does nothing at 99
        // or more. Example: 9 → 10 → 20 … 90 → 100. The total is recomputed on every call.
        if (Convert.ToInt32(mGoodBuyNum.Text) < 99)
        {
            if (Convert.ToInt32(mGoodBuyNum.Text) < 10)
            {
                mGoodBuyNum.Text = (Convert.ToInt32(mGoodBuyNum.Text) + 1).ToString();
            }
            else
            {
                mGoodBuyNum.Text = (Convert.ToInt32(mGoodBuyNum.Text) + 10).ToString();
            }
            if (Convert.ToInt32(mGoodBuyNum.Text) >= 100)
            {
                mGoodBuyNum.Text = "100";
            }
        }
        mGoodTotalPrice.text = (Convert.ToInt32(mGoodPrice.text) * Convert.ToInt32(mGoodBuyNum.Text)).ToString();
    }
    public void QuickMin()
    {
        // Steps down by 1 at 10 or less and by 10 above 10, and wraps from 1 to 99. Example: 20 →
        // 10 → 9 … 1 → 99.
        if (Convert.ToInt32(mGoodBuyNum.Text) > 1)
        {
            if (Convert.ToInt32(mGoodBuyNum.Text) <= 10)
            {
                mGoodBuyNum.Text = (Convert.ToInt32(mGoodBuyNum.Text) - 1).ToString();
            }
            else
            {
                mGoodBuyNum.Text = (Convert.ToInt32(mGoodBuyNum.Text) - 10).ToString();
            }
            mGoodTotalPrice.text = (Convert.ToInt32(mGoodPrice.text) * Convert.ToInt32(mGoodBuyNum.Text)).ToString();
        }
        else
        {
            mGoodBuyNum.Text = "99";
            mGoodTotalPrice.text = (Convert.ToInt32(mGoodPrice.text) * Convert.ToInt32(mGoodBuyNum.Text)).ToString();
        }
    }

    #endregion
}
