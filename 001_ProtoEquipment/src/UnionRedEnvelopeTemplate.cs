/*
 * List entry for one purchasable red packet. SetContentImpl shows the packet's name, description,
 * price with its token icon, remaining purchases, and a buy label that an SDK store price can
 * replace. OnClickBuy asks for confirmation when the packet has confirm text. OnClickBuyConfirm
 * then picks the server request from the charge product type: a prepared purchase, a fast recharge
 * or a market consume. The first two also close the operating module's windows.
 */
using Albenor.Commons.Network;
using System.Collections.Generic;
using UnityEngine;
using ProtoMarket;
using ProtoCharge;

public class UnionRedEnvelopeTemplate : ASUIItemBase
{
    UILabel mNameLabel;
    UILabel mDescLabel;
    UILabel mMoneyLabel;
    UISprite mMoneyTypeIcon;
    UILabel mCountLabel;
    UILabel mBuyLabel;

    /// <summary>
    /// Set by SetContentImpl and read by the buy handlers, so content must be set before any click.
    /// </summary>
    MarketRedPacketItem mPacket;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Desc":
                mDescLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Money":
                mMoneyLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MoneyType":
                mMoneyTypeIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Count":
                mCountLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "BuyLabel":
                mBuyLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mPacket = content as MarketRedPacketItem;
        mNameLabel.text = mPacket.name;
        mDescLabel.text = "[846558]" + mPacket.desc;
        // Only the price amount is written here; its type picks the small token icon.
        mMoneyLabel.text = mPacket.price.num.ToString();
        mMoneyTypeIcon.spriteName = CommonTools.GetTokenTypeSmallIcon(mPacket.price.type);
        // The remaining count is max minus current: for example, max 5 and current 2 format as 3
        // and 5 through string 14005. A max of 0 or less leaves the label empty.
        if (mPacket.maxBuyTimes > 0)
        {
            mCountLabel.text = string.Format("[846558]" + ManualLangCommon.GetString(14005), mPacket.maxBuyTimes - mPacket.currentBuyTimes, mPacket.maxBuyTimes);
        }
        else
        {
            mCountLabel.text = string.Empty;
        }
        mBuyLabel.text = mPacket.btName;
        // The button text starts as btName. It is replaced only when the SDK store list is
        // non-empty and holds a product whose id matches the packet's charge product id.
        List<SDKShopGoodsInfo> shopGoods = SDKConnecterRoot.GetSDKShopGoods();
        if (shopGoods != null && shopGoods.Count > 0)
        {
            mBuyLabel.text = mPacket.btName;
            // A null chargeCode makes the predicate false for every entry, so btName stays.
            SDKShopGoodsInfo info = shopGoods.Find(o => mPacket.chargeCode != null && o.id == mPacket.chargeCode.productId);
            if (info != null)
            {
                mBuyLabel.text = CommonTools.GetSDKPriceCurrency(info);
            }
        }
    }

    public void OnClickBuy()
    {
        // Without confirm text the purchase goes ahead at once, with no dialog.
        if (string.IsNullOrEmpty(mPacket.confirmTips))
        {
            OnClickBuyConfirm(null);
            return;
        }
        // Confirm (string 12004) runs OnClickBuyConfirm, and cancel (string 12005) is given a null
        // callback.
        AlertHelper.openAlert(ManualLangCommon.GetString(60110), mPacket.confirmTips, ManualLangCommon.GetString(12004), OnClickBuyConfirm, ManualLangCommon.GetString(12005), null);
    }

    /// <summary>
    /// chargeCode must be set, since productType is read in each branch; a type matching none of
    /// the three branches sends nothing.
    /// </summary>
    public void OnClickBuyConfirm(object data)
    {
        // Drug and Token products send the prepared purchase request. Then module 72 closes its
        // sub screens, and the left navigation and operating windows close.
        if ((mPacket.chargeCode.productType == (int)ChargeProductType.Drug) || (mPacket.chargeCode.productType == (int)ChargeProductType.Token))
        {
            C2805_ChargePrepBuyGoodsReqMessage mMessage = new C2805_ChargePrepBuyGoodsReqMessage();
            mMessage.requestCode = mPacket.chargeCode;
            Notification msgReq = GameServerHelper.GetInstance().GetMessage(2805);
            msgReq.SetData(mMessage);
            GameServerHelper.GetInstance().SendMessage(msgReq);

            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN, null);
        }
        else if (mPacket.chargeCode.productType == (int)ChargeProductType.Get)
        {
            // Get products send a fast recharge request with the same charge code and close the
            // same operating windows as the branch above.
            C2802_ChargeFastRechargeReqMessage mMessage = new C2802_ChargeFastRechargeReqMessage();
            mMessage.requestCode = mPacket.chargeCode;
            Notification msgReq = GameServerHelper.GetInstance().GetMessage(2802);
            msgReq.SetData(mMessage);
            GameServerHelper.GetInstance().SendMessage(msgReq);

            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_LIMIT_MAIN, null);
        }
        else if (mPacket.chargeCode.productType == (int)ChargeProductType.TokenByGoods)
        {
            // The market consume request sends the packet's marketId, which UnionRedEnvelopeUI
            // copies from its response before listing packets, together with the charge code's
            // request code. No windows are closed in this branch.
            ProtoMarket.C2905_MarketConsumeReqMessage req = new ProtoMarket.C2905_MarketConsumeReqMessage();
            req.marketId = mPacket.marketId;
            req.requestCode = mPacket.chargeCode.requestCode;
            Notification notify = GameServerHelper.GetInstance().GetMessage(2905);
            notify.SetData(req);
            GameServerHelper.GetInstance().SendMessage(notify);
        }
    }
}
