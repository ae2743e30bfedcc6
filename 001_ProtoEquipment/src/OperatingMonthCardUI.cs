/*
 * Shows a market panel of up to three month-card offers and handles buying them, claiming their
 * rewards and a subscription confirmation overlay. OnPostWidgetAssemble caches widgets by
 * GameObject name, OnStart stores the C2824 detail response, and OnOpenComplete lays out one card
 * per entry in cardItems and renders each through RefreshCard. The buy and draw handlers for cards
 * 1–3 read the same cached message by index and send charge, market or claim requests to the game
 * server. RefreshAward takes the claim response, writes the new status back into the cached
 * message and re-renders the matching card. OnOpenComplete and the click handlers rely on OnStart
 * having received a non-null message.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoBase;
using ProtoCharge;
using ProtoMarket;
using Albenor.Commons.Network;

public class OperatingMonthCardUI : ASteinUIBase
{
    /// <summary>
    /// Card roots for cardItems[0..2]; OnOpenComplete positions or hides them, and RefreshAward
    /// picks one by matching cardId.
    /// </summary>
    GameObject mCard1 = null;
    GameObject mCard2 = null;
    GameObject mCard3 = null;
    GameObject mPrivate1 = null;
    GameObject mPrivate2 = null;
    GameObject mTipsWinDow = null;
    GameObject mTipsBtn = null;

    UILabel mDesc = null;
    UILabel mHint = null;

    /// <summary>
    /// Detail response passed to OnStart; the only model for this panel, read by layout, the click
    /// handlers and RefreshAward, and updated in place when a reward is claimed.
    /// </summary>
    C2824_MarketMonthCardDetailRespMessage mMsg2824 = null;

    /// <summary>
    /// Subscription overlay widgets used by PopSubscribePanel: the overlay root, a card copy
    /// rendered with RefreshCard, its close button, and a scrollable rich-text label.
    /// </summary>
    GameObject mBuyAssertObj = null;
    GameObject mBuyAssertCard = null;
    GameObject mBuyAssertClose = null;
    UILabel mBuyAssertContant = null;
    UIScrollView mBuyAssertContantView = null;
    /// <summary>
    /// Called once per assembled widget, so each case fills its field only when a widget with
    /// exactly that GameObject name exists; fields for absent names stay null.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "CARD1":
                mCard1 = widget.widgetGo;
                break;

            case "CARD2":
                mCard2 = widget.widgetGo;
                break;

            case "CARD3":
                mCard3 = widget.widgetGo;
                break;

            case "DESC":
                mDesc = (widget as SUILableWidget).lable;
                break;

            case "HINT":
                mHint = (widget as SUILableWidget).lable;
                break;

            case "TipsBtn":
                mTipsBtn = widget.widgetGo;
                break;

            case "BuyAssert":
                mBuyAssertObj = widget.widgetGo;
                // The overlay starts hidden and is shown only by PopSubscribePanel.
                mBuyAssertObj.SetActive(false);
                break;

            case "BuyAssertCARD":
                mBuyAssertCard = widget.widgetGo;
                break;

            case "BuyAssertClose":
                mBuyAssertClose = widget.widgetGo;
                // The handler reads the mBuyAssertObj field when clicked, not when it is attached.
                UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) =>
                {
                    mBuyAssertObj.SetActive(false);
                };
                break;

            case "BuyAssertPanel":

                mBuyAssertContantView = widget.widgetGo.GetComponent<UIScrollView>();

                break;

            case "BuyAssertContent":

                mBuyAssertContant = widget.widgetGo.GetComponent<UILabel>();

                break;

            default:
                break;
        }
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnStart(object param = null)
    {
        mMsg2824 = param as C2824_MarketMonthCardDetailRespMessage;
    }

    public override void OnStop(object param = null)
    {
    }

    /// <summary>
    /// Maps baseItem.panelType to an index used as the second entry of BackBgUI: 0 gives 1, 2 gives
    /// 0, 3 gives 60, 4 gives 3, 5 gives 70, and other values give 60. A missing message or
    /// baseItem also gives 1.
    /// </summary>
    public int ParentUIIndex
    {
        get 
        {
            if (mMsg2824 == null || mMsg2824.baseItem == null)
            {
                return 1;
            }
            switch (mMsg2824.baseItem.panelType)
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

    public override int[] BackBgUI
    {
        get { return new int[] { 72, ParentUIIndex }; }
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

        // Reads mMsg2824 with no null check, so OnStart must have received a C2824 response before
        // the panel finishes opening.
        mDesc.text = mMsg2824.baseItem.desc;

        // The tips button is visible only when the server enables subscriptions.
        if (mMsg2824.openSubscribe)
        {
            mTipsBtn.gameObject.SetActive(true);
        }
        else
        {
            mTipsBtn.gameObject.SetActive(false);
        }

        // The card count picks the layout. With one card, card 1 moves to x=122 and cards 2–3 are
        // hidden. With two, cards 1 and 2 move to x=-63 and x=287 and card 3 is hidden. With
        // three, the layout positions are kept. Any other count leaves all three cards untouched
        // and unrendered.
        switch(mMsg2824.cardItems.Count)
        {
            case 1:
                mCard1.transform.localPosition = new Vector3(122, 104, 0);
                mCard2.SetActive(false);
                mCard3.SetActive(false);
                RefreshCard(mCard1, mMsg2824.cardItems[0]);
                break;
            case 2:
                mCard1.transform.localPosition = new Vector3(-63, 104, 0);
                mCard2.transform.localPosition = new Vector3(287, 104, 0);
                mCard3.SetActive(false);
                RefreshCard(mCard1, mMsg2824.cardItems[0]);
                RefreshCard(mCard2, mMsg2824.cardItems[1]);
                break;
            case 3:
                RefreshCard(mCard1, mMsg2824.cardItems[0]);
                RefreshCard(mCard2, mMsg2824.cardItems[1]);
                RefreshCard(mCard3, mMsg2824.cardItems[2]);
                break;
            default:
                break;
        }
    }

    //渲染面板
    void RefreshCard(GameObject panel, MarketMonthCardItem card)
    {
        // A missing panel or card skips rendering. PopSubscribePanel also uses this to draw into
        // the overlay card.
        if (panel == null || card == null)
        {
            return;
        }

        // Child lookups by fixed names; the card prefab and the overlay card copy must both
        // contain these children.
        UISprite tittleSprite = panel.transform.Find("Tittle").GetComponent<UISprite>();
        GameObject btn = panel.transform.Find("BUY_BTN").gameObject;
        GameObject btnDraw = panel.transform.Find("GET_BTN").gameObject;
        GameObject sign = panel.transform.Find("SIGN").gameObject;

        UILabel btnRechareLabel = btn.transform.Find("PRICELabel").GetComponent<UILabel>();
        UILabel day1 = panel.transform.Find("DAY").GetComponent<UILabel>();
        UILabel day2 = panel.transform.Find("DAY2").GetComponent<UILabel>();
        GameObject effect = btnDraw.transform.Find("RedPoint").gameObject;

        // cardStatus picks the button layout. When not owned, the buy button sits at x=0 and the
        // claim button and sign are hidden. When owned, the buy button moves to x=-45; it is
        // grayed when chargeCode is null. Unclaimed shows the claim button with its red point,
        // claimed shows the sign instead. Other status values change none of these widgets.
        switch (card.cardStatus)
        {
            case (int)OperatingMonthCardState.NotHave://无月卡
                btn.transform.localPosition = new Vector3(0, -307, 0);
                btnDraw.SetActive(false);
                sign.SetActive(false);
                day1.text = "";
                break;
            case (int)OperatingMonthCardState.HaveNotReceive://有月卡未领
                btn.transform.localPosition = new Vector3(-45, -307, 0);
                if (card.chargeCode != null)
                    ColorUtils.GraySprite(btn.transform.GetComponent<UISprite>(), false);
                else
                    ColorUtils.GraySprite(btn.transform.GetComponent<UISprite>(), true);
                sign.SetActive(false);
                btnDraw.SetActive(true);
                effect.SetActive(true);
                ColorUtils.GraySprite(btnDraw.transform.GetComponent<UISprite>(), false);
                // Negative remainDays shows string 473 as is. Otherwise string 467 is formatted
                // with the day count, e.g. remainDays=12 is inserted as {0}.
                day1.text = card.remainDays < 0 ? ManualLangCommon.GetString(473) : string.Format(ManualLangCommon.GetString(467), card.remainDays);
                day2.text = "";
                break;
            case (int)OperatingMonthCardState.HaveReceived:
                btn.transform.localPosition = new Vector3(-45, -307, 0);
                if (card.chargeCode != null)
                    ColorUtils.GraySprite(btn.transform.GetComponent<UISprite>(), false);
                else
                    ColorUtils.GraySprite(btn.transform.GetComponent<UISprite>(), true);
                sign.SetActive(true);
                btnDraw.SetActive(false);
                day1.text = card.remainDays < 0 ? ManualLangCommon.GetString(473) : string.Format(ManualLangCommon.GetString(467), card.remainDays);
                day2.text = "";
                break;
            default:
                break;
        }

        //充值按钮字及图片
        btnRechareLabel.text = card.moneyTips;

        //有SDK商品信息覆盖
        List<SDKShopGoodsInfo> goodsList = SDKConnecterRoot.GetSDKShopGoods();
        if (goodsList != null && goodsList.Count > 0)
        {
            SDKShopGoodsInfo info = goodsList.Find((SDKShopGoodsInfo o) =>
                {
                    return card.chargeCode != null && o.id == card.chargeCode.productId;
                });
            if (info != null)
            {
                btnRechareLabel.text = CommonTools.GetSDKPriceCurrency(info);
            }
        }

        // Five fixed labels receive welfare entries by position: welfare i goes to label i. An
        // empty welfare text hides its label, labels past the welfare count are hidden, and
        // entries beyond the fifth are not shown. For example, 3 welfares fill EXTRA,
        // EveryDayEXTRA and ALL_EXTRA and hide DescOne and DescTwo.
        List<MarketMonthCardWelfareItem> welfares = card.welfareList;

        //额外奖励
        List<UILabel> descs = new List<UILabel>();

        UILabel desc0 = panel.transform.Find("EXTRA").GetComponent<UILabel>();
        descs.Add(desc0);
        UILabel desc = panel.transform.Find("Scroll/EveryDayEXTRA").GetComponent<UILabel>();
        descs.Add(desc);
        UILabel desc1 = panel.transform.Find("Scroll/ALL_EXTRA").GetComponent<UILabel>();
        descs.Add(desc1);
        UILabel descOne = panel.transform.Find("Scroll/DescOne").GetComponent<UILabel>();
        descs.Add(descOne);
        UILabel descTwo = panel.transform.Find("Scroll/DescTwo").GetComponent<UILabel>();
        descs.Add(descTwo);

        for (int i = 0; i < descs.Count; i++)
        {
            if (i < card.welfareList.Count)
            {
                if (!string.IsNullOrEmpty(welfares[i].welfare))
                {
                    descs[i].text = welfares[i].welfare.ToString();
                }
                else
                {
                    NGUITools.SetActive(descs[i].gameObject, false);
                }

                // The token icon sprite is assigned from tokenType but then always deactivated.
                UISprite sp = descs[i].transform.Find("GoldType").GetComponent<UISprite>();
                sp.spriteName = CommonTools.GetTokenTypeSmallIcon(welfares[i].tokenType);
                sp.gameObject.SetActive(false);
            }
            else
            {
                NGUITools.SetActive(descs[i].gameObject, false);
            }
        }

        // Title and background sprite names come straight from the card data, so RefreshCard also
        // reskins the overlay card copy.
        tittleSprite.spriteName = card.titleImage;
        panel.GetComponent<UISprite>().spriteName = card.cardImage;
    }

    /// <summary>
    /// 弹出订阅面板
    /// </summary>
    void PopSubscribePanel(MarketMonthCardItem card)
    {
        // Shows the overlay with the card's subscription text and scrolls the text back to its
        // start. It then renders the card and binds the buy action. Assigning onClick replaces the
        // previous handler, so each open binds only the current card.
        mBuyAssertObj.SetActive(true);
        mBuyAssertContant.text = card.subscibeContextV2;
        mBuyAssertContantView.SetDragAmount(0f, 0f, false);

        RefreshCard(mBuyAssertCard, card);

        GameObject btn = mBuyAssertCard.transform.Find("BUY_BTN").gameObject;
        UIEventListener.Get(btn).onClick = (GameObject o) =>
        {
            // Confirming sends the same C2805 prepare-buy request as a type-1 purchase, then hides
            // the overlay and closes the operating UI.
            C2805_ChargePrepBuyGoodsReqMessage msg = new C2805_ChargePrepBuyGoodsReqMessage();
            msg.requestCode = card.chargeCode;
            Notification req2805 = GameServerHelper.GetInstance().GetMessage(2805);
            req2805.SetData<C2805_ChargePrepBuyGoodsReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(req2805);

            mBuyAssertObj.SetActive(false);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN);
        };

        UIEventListener.Get(mBuyAssertContant.gameObject).onClick = (GameObject o) =>
            {
                // Finds the link under the last touch point of the label. One reserved link value
                // opens the subscription description through OnClickTipsBtn; any other non-empty
                // link opens in the SDK web view.
                string url = mBuyAssertContant.GetUrlAtPosition(UICamera.lastHit.point);
                if (!string.IsNullOrEmpty(url))
                {
                    if (url.Equals("http://auto"))
                    {
                        OnClickTipsBtn();
                    }
                    else
                    {
                        SDKConnecterRoot.CallSDKWebView(url);
                    }                    
                }
            };
    }

    /// <summary>
    /// Appends a newline and localized string 1001086 to the given text.
    /// </summary>
    string MakeSubscribeStr(string content)
    {
        string str = content;
        str += "\n";
        str += ManualLangCommon.GetString(1001086);
        return str;
    }

    /// <summary>
    /// Buys cardItems[0] according to chargeCode.productType. Type 2 opens the subscription overlay
    /// and returns. Type 1 sends C2805 prepare-buy, type 0 sends C2802 fast recharge, and type 3
    /// sends C2905 market consume with the market id and returns without closing. Types 1, 0 and
    /// any other value then close the operating UI, and other values send no request. A null
    /// chargeCode does nothing.
    /// </summary>
    public void OnClickBuy1()
    {
        MarketMonthCardItem card = mMsg2824.cardItems[0];
        if (card.chargeCode == null)
        {
            return;
        }

        if (card.chargeCode.productType == 1 || card.chargeCode.productType == 2)
        {
            if (card.chargeCode.productType == 2)
            {
                PopSubscribePanel(card);
                return;
            }

            C2805_ChargePrepBuyGoodsReqMessage msg = new C2805_ChargePrepBuyGoodsReqMessage();
            msg.requestCode = card.chargeCode;
            Notification req2805 = GameServerHelper.GetInstance().GetMessage(2805);
            req2805.SetData<C2805_ChargePrepBuyGoodsReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(req2805);
        }
        else if (card.chargeCode.productType == 0)
        {
            C2802_ChargeFastRechargeReqMessage msg = new C2802_ChargeFastRechargeReqMessage();
            msg.requestCode = card.chargeCode;
            Notification req2802 = GameServerHelper.GetInstance().GetMessage(2802);
            req2802.SetData<C2802_ChargeFastRechargeReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(req2802);
        }
        else if (card.chargeCode.productType == 3)
        {
            C2905_MarketConsumeReqMessage reqMsg = new C2905_MarketConsumeReqMessage();
            reqMsg.marketId = mMsg2824.baseItem.marketId;
            reqMsg.requestCode = card.chargeCode.requestCode;
            Notification msg = GameServerHelper.GetInstance().GetMessage(2905);
            msg.SetData<C2905_MarketConsumeReqMessage>(reqMsg);
            GameServerHelper.GetInstance().SendMessage(msg);
            return;
        }

        //某些购买项直接关闭运营界面, 如免费赠礼
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN);
    }

    /// <summary>
    /// Sends a C2825 claim request for cardItems[0]. The reply reaches RefreshAward, which updates
    /// the card's status.
    /// </summary>
    public void OnClickDrawBtn1()
    {
        MarketMonthCardItem card = mMsg2824.cardItems[0];
        C2825_MarketMonthCardRecevieReqMessage msg = new C2825_MarketMonthCardRecevieReqMessage();
        msg.marketId = mMsg2824.baseItem.marketId;
        msg.cardId = card.cardId;
        Notification req2825 = GameServerHelper.GetInstance().GetMessage(2825);
        req2825.SetData<C2825_MarketMonthCardRecevieReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(req2825);
    }

    /// <summary>
    /// Same purchase flow as OnClickBuy1, applied to cardItems[1].
    /// </summary>
    public void OnClickBuy2()
    {
        MarketMonthCardItem card = mMsg2824.cardItems[1];
        if (card.chargeCode == null)
        {
            return;
        }

        if (card.chargeCode.productType == 1 || card.chargeCode.productType == 2)
        {
            if (card.chargeCode.productType == 2)
            {
                PopSubscribePanel(card);
                return;
            }

            C2805_ChargePrepBuyGoodsReqMessage msg = new C2805_ChargePrepBuyGoodsReqMessage();
            msg.requestCode = card.chargeCode;
            Notification req2805 = GameServerHelper.GetInstance().GetMessage(2805);
            req2805.SetData<C2805_ChargePrepBuyGoodsReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(req2805);
        }
        else if (card.chargeCode.productType == 0)
        {
            C2802_ChargeFastRechargeReqMessage msg = new C2802_ChargeFastRechargeReqMessage();
            msg.requestCode = card.chargeCode;
            Notification req2802 = GameServerHelper.GetInstance().GetMessage(2802);
            req2802.SetData<C2802_ChargeFastRechargeReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(req2802);
        }
        else if (card.chargeCode.productType == 3)
        {
            C2905_MarketConsumeReqMessage reqMsg = new C2905_MarketConsumeReqMessage();
            reqMsg.marketId = mMsg2824.baseItem.marketId;
            reqMsg.requestCode = card.chargeCode.requestCode;
            Notification msg = GameServerHelper.GetInstance().GetMessage(2905);
            msg.SetData<C2905_MarketConsumeReqMessage>(reqMsg);
            GameServerHelper.GetInstance().SendMessage(msg);
            return;
        }

        //某些购买项直接关闭运营界面, 如免费赠礼
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN);
    }

    /// <summary>
    /// Same claim request as OnClickDrawBtn1 for cardItems[1].
    /// </summary>
    public void OnClickDrawBtn2()
    {
        MarketMonthCardItem card = mMsg2824.cardItems[1];
        C2825_MarketMonthCardRecevieReqMessage msg = new C2825_MarketMonthCardRecevieReqMessage();
        msg.marketId = mMsg2824.baseItem.marketId;
        msg.cardId = card.cardId;
        Notification req2825 = GameServerHelper.GetInstance().GetMessage(2825);
        req2825.SetData<C2825_MarketMonthCardRecevieReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(req2825);
    }

    /// <summary>
    /// Same purchase flow as OnClickBuy1, applied to cardItems[2].
    /// </summary>
    public void OnClickBuy3()
    {
        MarketMonthCardItem card = mMsg2824.cardItems[2];
        if (card.chargeCode == null)
        {
            return;
        }

        if (card.chargeCode.productType == 1 || card.chargeCode.productType == 2)
        {
            if (card.chargeCode.productType == 2)
            {
                PopSubscribePanel(card);
                return;
            }

            C2805_ChargePrepBuyGoodsReqMessage msg = new C2805_ChargePrepBuyGoodsReqMessage();
            msg.requestCode = card.chargeCode;
            Notification req2805 = GameServerHelper.GetInstance().GetMessage(2805);
            req2805.SetData<C2805_ChargePrepBuyGoodsReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(req2805);
        }
        else if (card.chargeCode.productType == 0)
        {
            C2802_ChargeFastRechargeReqMessage msg = new C2802_ChargeFastRechargeReqMessage();
            msg.requestCode = card.chargeCode;
            Notification req2802 = GameServerHelper.GetInstance().GetMessage(2802);
            req2802.SetData<C2802_ChargeFastRechargeReqMessage>(msg);
            GameServerHelper.GetInstance().SendMessage(req2802);
        }
        else if (card.chargeCode.productType == 3)
        {
            C2905_MarketConsumeReqMessage reqMsg = new C2905_MarketConsumeReqMessage();
            reqMsg.marketId = mMsg2824.baseItem.marketId;
            reqMsg.requestCode = card.chargeCode.requestCode;
            Notification msg = GameServerHelper.GetInstance().GetMessage(2905);
            msg.SetData<C2905_MarketConsumeReqMessage>(reqMsg);
            GameServerHelper.GetInstance().SendMessage(msg);            
            return;
        }

        //某些购买项直接关闭运营界面, 如免费赠礼
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_MAIN);
    }

    /// <summary>
    /// Same claim request as OnClickDrawBtn1 for cardItems[2].
    /// </summary>
    public void OnClickDrawBtn3()
    {
        MarketMonthCardItem card = mMsg2824.cardItems[2];
        C2825_MarketMonthCardRecevieReqMessage msg = new C2825_MarketMonthCardRecevieReqMessage();
        msg.marketId = mMsg2824.baseItem.marketId;
        msg.cardId = card.cardId;
        Notification req2825 = GameServerHelper.GetInstance().GetMessage(2825);
        req2825.SetData<C2825_MarketMonthCardRecevieReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(req2825);
    }

    /// <summary>
    /// Requests the server-side description for the function named subscribe, using message 26.
    /// Used by the tips button and by the reserved link in the overlay text.
    /// </summary>
    public void OnClickTipsBtn()
    {
        C0026_FunctionDescReqMessage msg = new C0026_FunctionDescReqMessage();
        msg.funcName = "subscribe";
        Notification req = GameServerHelper.GetInstance().GetMessage(26);
        req.SetData<C0026_FunctionDescReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(req);
    }

    //领取奖励后更新面板状态数据
    public void RefreshAward(object param)
    {
        // Null input and responses for another market id are ignored.
        if (param == null)
        {
            return;
        }
        C2825_MarketMonthCardRecevieRespMessage msg = param as C2825_MarketMonthCardRecevieRespMessage;
        if (msg.marketId != mMsg2824.baseItem.marketId)
        {
            return;
        }
        // Matches cardId against cards 1 and 2 in order. Any response that matches neither is
        // applied to cardItems[2] and mCard3 without comparing ids.
        if (mMsg2824.cardItems[0].cardId == msg.cardId)
        {
            mMsg2824.cardItems[0].cardStatus = msg.cardStatus;
            RefreshCard(mCard1, mMsg2824.cardItems[0]);
        }
        else if (mMsg2824.cardItems[1].cardId == msg.cardId)
        {
            mMsg2824.cardItems[1].cardStatus = msg.cardStatus;
            RefreshCard(mCard2, mMsg2824.cardItems[1]);
        }
        else
        {
            mMsg2824.cardItems[2].cardStatus = msg.cardStatus;
            RefreshCard(mCard3, mMsg2824.cardItems[2]);
        }

    }
}
