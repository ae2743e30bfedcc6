/*
 * Confirmation panel for buying one auction listing. It receives an AuctionQueryItem through
 * OnStart, binds its widgets by name in OnPostWidgetAssemble and fills them in SetContene.
 * SetContene is called from both ManualAssembleUI and OnOpenComplete, and its null check keeps it
 * from drawing before a listing has been supplied. Buying sends a request that carries only the
 * listing id. Cancel, the background mask and ClosePanel all just close the panel.
 */
using UnityEngine;
using ProtoAuction;

public class AuctionBuyPanel : ASteinUIBase
{
    private GameObject mIcongo;

    private UILabel mPriceLabel;
    private UISprite mPriceIcon;
    private UILabel mCountLabel;

    private AuctionQueryItem mItemData;

    private UISprite mItemSprite;
    private UIIcon mIcon;
    private UILabel mGoodsLevel;
    private GameObject mGoodsEffect;
    private UISprite mChip;
    private UILabel mGoodName;

    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Main"; } }

    public override void OnStart(object param = null)
    {
        // A parameter that is not an AuctionQueryItem leaves mItemData null, so SetContene draws
        // nothing.
        mItemData = param as AuctionQueryItem;
    }
    public override void OnOpenBegin()
    {
    }
    public override void OnStop(object param = null)
    {
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "IconGameObject ":
                mIcongo = widget.widgetGo;
                break;
            case "TotalPriceLabel":
                mPriceLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "BuyButton":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickBuyBtn;
                break;
            case "CancelButton":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickCancelBtn;
                break;
            case "quality_frameSprite":
                mItemSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "GoodIcoSprite":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "BgMask":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickBgBtn;
                break;
            case "TotalCountLabel":
                mCountLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GoodLevel":
                mGoodsLevel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "GoodEffect":
                mGoodsEffect = widget.widgetGo;
                break;
            case "GoodName":
                mGoodName = widget.GetComponent<UILabel>();
                break;
            case "TotalCoinSprite":
                mPriceIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }
    private void OnClickBgBtn(GameObject go)
    {
        SelfClose(null);
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        SetContene();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        SetContene();
    }

    private void OnClickCancelBtn(GameObject go)
    {
        SelfClose(null);
    }

    private void OnClickBuyBtn(GameObject go)
    {
        // Only the listing id goes into the request; the price and count shown on this panel are
        // not sent.
        C0852_AuctionBuyReqMessage buymessage = new C0852_AuctionBuyReqMessage();
        buymessage.id = mItemData.id;
        // The envelope is fetched with 852, the same number as in the request type's name, and the
        // request object is attached before sending.
        Albenor.Commons.Network.Notification SendMsg = GameServerHelper.GetInstance().GetMessage(852);
        SendMsg.SetData(buymessage);
        // The panel is not closed here; closing is left to the buttons or to callers of
        // ClosePanel.
        GameServerHelper.GetInstance().SendMessage(SendMsg);
      
    }

    private void SetContene()
    {
        if (mItemData != null)
        {
            // The listing's item is turned into an ItemCell so the shared CommonTools helpers can
            // draw it the same way the other auction items do.
            ItemCell mItem = CommonTools.GetItemCellForLite(mItemData.item);
            CommonTools.SetQuality(mItemSprite, mItem.data.qualityType);
            mIcon.IconID = mItem.data.imageId;
            CommonTools.SetGoodsLevel(mGoodsLevel, mItem);
            CommonTools.SetGoodsEffect(mGoodsEffect, mItem.data.effectId);

            // Price is shown as a plain integer, with the currency sprite picked from priceType;
            // the count uses GetChineseAmount instead.
            mPriceLabel.text = mItemData.price.ToString();
            mPriceIcon.spriteName = CommonTools.GetTokenTypeSmallIcon(mItemData.priceType);
            mCountLabel.text = CommonTools.GetChineseAmount(mItem.count);
            mGoodName.text = mItem.data.name;
            CommonTools.SetChipFlag(mChip, mItem);
        }
    }
    public void ClosePanel()
    {
        SelfClose(null);
    }

}
