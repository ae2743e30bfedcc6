/*
 * Shows a daily recharge gift panel from a C2827 market response that OnStart receives as its
 * parameter. OnPostWidgetAssemble captures up to three gift panels, their reward containers and a
 * buy-all button. OnOpenComplete then routes any gift with a positive comb value to the buy-all
 * button and lays out the rest with RefreshGift. The OnClickBuy handlers pass the chosen gift's
 * charge code to Send, which picks a request message by product type. OnStart must run before
 * OnOpenComplete, because every later step reads mMsg2827 without a null check.
 */
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Network;

/// <summary>
/// XRechargeGift
/// </summary>
public class OperatingRechargeGiftUI : ASteinUIBase
{
    private UIButton mBuyAllGift;
    private UILabel mBuyAllLabel;
    private GameObject mGift;
    private GameObject mGift2;
    private GameObject mGift3;
    private GameObject mAwards;
    private ContainerWidget mContain;
    private ContainerWidget mContain2;
    private ContainerWidget mContain3;

    /// <summary>
    /// Response captured in OnStart and read by layout, by every click handler and by Send; a
    /// parameter of another type leaves it null.
    /// </summary>
    ProtoMarket.C2827_MarketChargeDailyDetailRespMessage mMsg2827;

    public OperatingRechargeGiftUI()
    {

    }

    /// <summary>
    /// Binds widgets by GameObject name: GIFT, GIFT1 and GIFT2 fill panel slots 0 to 2, and
    /// CONTAIN, CONTAIN1 and CONTAIN2 fill the reward containers that RefreshGift picks by the same
    /// index.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {

        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "GIFT":
                mGift = widget.widgetGo;
                break;
            case "GIFT1":
                mGift2 = widget.widgetGo;
                break;
            case "GIFT2":
                mGift3 = widget.widgetGo;
                break;
            case "CONTAIN":
                mContain = widget as ContainerWidget;
                break;
            case "CONTAIN1":
                mContain2 = widget as ContainerWidget;
                break;
            case "CONTAIN2":
                mContain3 = widget as ContainerWidget;
                break;
            case "BUYAll":
                mBuyAllGift = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "BtnAllLabel":
                mBuyAllLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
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

    public override void OnStart(object param = null)
    {

        mMsg2827 = param as ProtoMarket.C2827_MarketChargeDailyDetailRespMessage;

    }
    public override void OnStop(object param = null)
    {

    }

    /// <summary>
    /// Maps the response's panelType to a UI index, returning 1 when no message or base item is
    /// present; for example panelType 4 gives 3, and any value outside 0 and 2 to 5 gives 60.
    /// </summary>
    public int ParentUIIndex
    {
        get
        {
            if (mMsg2827 == null || mMsg2827.baseItem == null)
            {
                return 1;
            }
            switch (mMsg2827.baseItem.panelType)
            {
                case 0:
                    return 1;
                case 2:
                    return 0;
                case 3:
                    return 60;
                case 4:
                    return 3;
                case 5:
                    return 70;
                default:
                    return 60;
            }
        }
    }

    /// <summary>
    /// A pair of UI indices: a fixed 72, then whatever ParentUIIndex works out from the current
    /// response.
    /// </summary>
    public override int[] BackBgUI
    {
        get
        {
            return new int[] { 72, ParentUIIndex};
        }
    }


    public override void OnOpenBegin()
    {

    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();


        // Starts as the total gift count and is lowered once for each combined gift, so it ends as
        // the number of panels to lay out.
        int num = mMsg2827.gifts.Count;
        // The buy-all button and its label start hidden and empty, so they stay that way when no
        // gift has comb above zero.
        NGUITools.SetActive(mBuyAllGift.gameObject, false);
        mBuyAllLabel.text=string.Empty;
        for(int i=0; i<num; i++)
        {
            // A combined gift shows the buy-all button with its button text and name; if several
            // match, the last one seen wins.
            if (mMsg2827.gifts[i].comb > 0)
            {
                NGUITools.SetActive(mBuyAllGift.gameObject, true);
                // Status 1 gets the S_Red_Button2 sprite and every other status gets S_Red_Button.
                if (mMsg2827.gifts[i].status == 1)
                {
                    mBuyAllGift.GetComponent<UISprite>().spriteName = "S_Red_Button2";
                }
                else
                {
                    mBuyAllGift.GetComponent<UISprite>().spriteName = "S_Red_Button";
                }

                mBuyAllGift.transform.Find("PRICE").GetComponent<UILabel>().text = mMsg2827.gifts[i].btName;
                mBuyAllLabel.text = mMsg2827.gifts[i].giftName;
                // Lowering num also lowers the loop's upper bound. With 3 gifts and gifts[0].comb
                // > 0, num drops to 2, so the loop stops after index 1 and never checks gifts[2].
                num--;

            }
        }

        // Lays out 1, 2 or 3 panels at fixed local x positions, keeping z. Panels take gifts[0],
        // gifts[1] and gifts[2] by position. Any other count skips the switch and leaves the
        // panels unchanged.
        switch (num)
        {
            case 1:
                RefreshGift(mGift,mMsg2827.gifts[0],0);
                mGift.transform.localPosition = new Vector3(120, -80, mGift.transform.localPosition.z);
                NGUITools.SetActive(mGift2, false);
                NGUITools.SetActive(mGift3, false);
                break;
            case 2:
                RefreshGift(mGift, mMsg2827.gifts[0], 0);
                mGift.transform.localPosition = new Vector3(-80, -85, mGift.transform.localPosition.z);
                RefreshGift(mGift2, mMsg2827.gifts[1],1);
                mGift2.transform.localPosition = new Vector3(280, -85, mGift2.transform.localPosition.z);
                NGUITools.SetActive(mGift3, false);
                break;
            case 3:
                RefreshGift(mGift, mMsg2827.gifts[0], 0);
                mGift.transform.localPosition = new Vector3(-160, -85, mGift.transform.localPosition.z);
                RefreshGift(mGift2, mMsg2827.gifts[1], 1);
                mGift2.transform.localPosition = new Vector3(120, -85, mGift2.transform.localPosition.z);
                RefreshGift(mGift3, mMsg2827.gifts[2], 2);
                mGift3.transform.localPosition = new Vector3(400, -85, mGift3.transform.localPosition.z);
                break;
        }
    }


    /// <summary>
    /// Fills one gift panel and shows it. A null panel or null data returns before anything
    /// changes. The index picks the matching reward container.
    /// </summary>
    private void RefreshGift(GameObject panel, ProtoMarket.MarketChargeDailyItem data,int index)
    {
        if (panel == null || data == null)
        {
            return;
        }
        NGUITools.SetActive(panel, true);

        UILabel title = panel.transform.Find("TITLE").GetComponent<UILabel>();
        GameObject pic = title.gameObject.transform.Find("num").gameObject;
        // The title starts with five spaces. A positive cashValue appends localized string 1001087
        // and the value, and shows the num child under the title.
        if (data.cashValue > 0)
        {
            title.text = "     " + data.giftName + ManualLangCommon.GetString(1001087, false) + data.cashValue;
            pic.SetActive(true);
        }
        else
        {
            title.text = "     " + data.giftName;
            pic.SetActive(false);
        }
        
        //目标价格
        UILabel price = panel.transform.Find("BUY_BTN").Find("PRICE").GetComponent<UILabel>();
        price.text = data.btName;
        // Shows btName by default. When the SDK store list has an entry whose id matches the
        // gift's chargeCode.productId, that entry's formatted price replaces it.
        List<SDKShopGoodsInfo> sdkLists = SDKConnecterRoot.GetSDKShopGoods();
        if (sdkLists != null && sdkLists.Count > 0)
        {
            SDKShopGoodsInfo sdkInfo = sdkLists.Find(o => { return (data.chargeCode != null && o.id == data.chargeCode.productId); });
            if (sdkInfo != null)
            {
                price.text = CommonTools.GetSDKPriceCurrency(sdkInfo);
            }
        }

        //购买按钮
        UIButton btn = panel.transform.Find("BUY_BTN").GetComponent<UIButton>();
        // The buy button accepts clicks only while the gift is UNRECEIVED.
        btn.enabled = (data.status == ProtoMarket.ActivityRecvStatus.UNRECEIVED);
        UISprite sprBtn = btn.GetComponent<UISprite>();
        // Grays the button sprite only for TOBE_RECEIVED. Other states keep their normal color.
        ColorUtils.GraySprite(sprBtn, data.status == ProtoMarket.ActivityRecvStatus.TOBE_RECEIVED);

        // Index 0, 1 or 2 selects mContain, mContain2 or mContain3. Any other index leaves
        // container null.
        ContainerWidget container = null;
        switch (index)
        {
            case 0:
                container = mContain;
                break;
            case 1:
                container = mContain2;
                break;
            case 2:
                container = mContain3;
                break;
        }
        OperatingGoods item = Module.LoadGameObject("GOODS_ITEM").EnsureComponent<OperatingGoods>();
        container.SetPrefab(item);

        // Turns the gift's reward into item cells, loads them into the chosen container and
        // repositions the grid.
        List<ItemCell> items = CommonTools.GetItemCell(data.reward, true);
        container.SetContents(items.ToArray());
        container.container.Reposition();
    }



    /// <summary>
    /// Buys the gift in slot 0. Slots 2 and 3 in OnClickBuy2 and OnClickBuy3 work the same way. A
    /// null charge code sends nothing.
    /// </summary>
    public void OnClickBuy()
    {
        if (mMsg2827.gifts[0].chargeCode == null)
        {
            return;
        }

        Send(mMsg2827.gifts[0].chargeCode);

    }

    public void OnClickBuy2()
    {
        if (mMsg2827.gifts[1].chargeCode == null)
        {
            return;
        }

        Send(mMsg2827.gifts[1].chargeCode);

    }
    public void OnClickBuy3()
    {
        if (mMsg2827.gifts[2].chargeCode == null)
        {
            return;
        }

        Send(mMsg2827.gifts[2].chargeCode);

    }

    /// <summary>
    /// Buys the last gift in the list, whatever the count.
    /// </summary>
    public void OnClickBuy4()
    {
        if (mMsg2827.gifts[mMsg2827.gifts.Count-1].chargeCode == null)
        {
            return;
        }

        Send(mMsg2827.gifts[mMsg2827.gifts.Count - 1].chargeCode);

    }

    /// <summary>
    /// Picks the request by productType. Types 1 and 2 send 2805 and type 0 sends 2802; both wrap
    /// the whole charge code. Type 3 sends 2905 with this market's id and the inner requestCode.
    /// Any other type sends nothing.
    /// </summary>
    private void Send(ProtoCharge.ChargeRequestCodeItem code)
    {
        if (code.productType == 1 || code.productType == 2)//发送套餐
        {
            ProtoCharge.C2805_ChargePrepBuyGoodsReqMessage msg = new ProtoCharge.C2805_ChargePrepBuyGoodsReqMessage();
            msg.requestCode = code;
            Albenor.Commons.Network.Notification notify = GameServerHelper.GetInstance().GetMessage(2805);
            notify.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(notify);
            // After a 2805 or 2802 request, both branches call operation 20 on the operating
            // module and close its UIs 1 and 60. The 2905 branch does neither.
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, 20, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 1);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 60);
        }
        else if (code.productType == 0)//发送钻石
        {
            ProtoCharge.C2802_ChargeFastRechargeReqMessage msg = new ProtoCharge.C2802_ChargeFastRechargeReqMessage();
            msg.requestCode = code;
            Albenor.Commons.Network.Notification notify = GameServerHelper.GetInstance().GetMessage(2802);
            notify.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(notify);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, 20, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 1);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 60);
        }
        else if (code.productType == 3)
        {
            // Unlike the charge branches, this message carries the market id from the stored
            // response instead of the whole charge code.
            ProtoMarket.C2905_MarketConsumeReqMessage msg = new ProtoMarket.C2905_MarketConsumeReqMessage();
            msg.marketId = mMsg2827.baseItem.marketId;
            msg.requestCode = code.requestCode;
            Albenor.Commons.Network.Notification notify = GameServerHelper.GetInstance().GetMessage(2905);
            notify.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(notify);

        }
    }
}
