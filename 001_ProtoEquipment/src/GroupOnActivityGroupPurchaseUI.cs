/*
 * Runs the group-buy detail panel, built from a detail response passed to OnStart. If the sale has
 * not opened, a countdown timer keeps the buy button hidden until secToSell runs out.
 * OnOpenComplete places one marker per discount tier along a 450-unit bar, scaled by each tier's
 * join count against the first tier. Buy quantity mCount and coupon use mUsePoint are shared
 * state: the add, sub, min and max handlers and the coupon input change them, RefreshBuyInfo
 * recomputes prices from them, and OnClickBuy sends them. RefreshBuySuccess copies the updated
 * counts from a buy response into the stored message and redraws. RefresGoods must run before
 * RefreshInfo, because it sets mCell.
 */
using Albenor.Commons.Network;
using UnityEngine;
using ProtoMarket;

public class GroupOnActivityGroupPurchaseUI : ASteinUIBase
{
    UILabel mTitle;

    UILabel mTime;

    UILabel mIntro;

    UILabel mGoodsName;

    UILabel mGoodsNum;

    UILabel mGoodsLevel;

    UIIcon mGoodsIcon;

    UISprite mGoodsQuality;

    UISprite mGoodsBind;

    GameObject mGoodsEffect;

    ProgressBarWidget mProgress;

    ContainerWidget mDiscountContain;

    UISprite mPriceIcon;

    UILabel mPriceLabel;

    UISprite mPriceNowIcon;

    UILabel mPriceNowLabel;

    UILabel mRetrunPointLabel;

    UIInput mInput;

    UILabel mMaxUsePointLabel;

    UILabel mCountLabel;

    GameObject mBuyBtn;

    UILabel mCurPointLabel;

    UILabel mBuyTimesLabel;

    UILabel mStartTimeLabel;

    UILabel mDiscountLabel;

    CommonCurrencyHelper currencyHelper;

    /// <summary>
    /// Purchase quantity, set to 1 in OnStart and kept between 1 and buyTimesLimt by the click
    /// handlers.
    /// </summary>
    int mCount = 0;

    /// <summary>
    /// Price after the current discount and before any coupons.
    /// </summary>
    int mDiscount = 0;

    /// <summary>
    /// Coupons to spend, kept at or below both mMaxUsePoint and couponTotal by RefreshBuyInfo and
    /// OnClickChangeUsePoint.
    /// </summary>
    int mUsePoint = 0;

    int mMaxUsePoint = 0;


    ProtoMarket.C2846_GroupBuyDetailRespMessage mMsg2846;

    ItemCell mCell;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Title":
                mTitle = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Discount":
                mDiscountLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Time":
                mTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "StartTime":
                mStartTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Intro":
                mIntro = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "NAME":
                mGoodsName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "COUNT":
                mGoodsNum = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LEVEL":
                mGoodsLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ICON":
                mGoodsIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "QUALITY":
                mGoodsQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "BIND":
                mGoodsBind = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "EFFECT":
                mGoodsEffect = widget.widgetGo;
                break;
            case "progress":
                mProgress = widget as ProgressBarWidget;
                break;
            case "DiscountContain":
                mDiscountContain = widget as ContainerWidget;
                break;
            case "PriceIcon":
                mPriceIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Price":
                mPriceLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "PriceNowIcon":
                mPriceNowIcon = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "PriceNow":
                mPriceNowLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ReturnPoint":
                mRetrunPointLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Input":
                mInput = (widget as SUIInputWidget).textInput;
                // A typed coupon amount only takes effect when the input is submitted.
                mInput.onSubmit.Add(new EventDelegate(OnClickChangeUsePoint));
                break;
            case "MaxUsePoint":
                mMaxUsePointLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Count":
                mCountLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "BuyBtn":
                mBuyBtn = widget.widgetGo;
                break;
            case "point_num_label":
                mCurPointLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "money_component":
                // The component is added here and initialised in OnOpenComplete.
                currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
                break;
            case "BuyTimes":
                mBuyTimesLabel = widget.widgetGo.GetComponent<UILabel>();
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
        mMsg2846 = param as ProtoMarket.C2846_GroupBuyDetailRespMessage;
        mCount = 1;
        // A secToSell of zero or less means the sale is open, so the times text and buy button are
        // shown at once.
        if ( mMsg2846.secToSell <= 0)
        {
            mTime.text = mMsg2846.baseItem.times;
            mStartTimeLabel.text = string.Empty;
            mBuyBtn.SetActive(true);
        }
        else
        {
            mTime.text = string.Empty;
            mStartTimeLabel.text = ManualLangCommon.GetString(833) + CommonTools.ConvertToHMS(mMsg2846.secToSell);

            // The timer is created and subscribed only once per open. OnStop stops it and clears
            // the field, so the next OnStart builds a fresh one.
            if (mStartTimer == null)
            {
                mStartTimer = SteinTimer.GenerateCountDownTimer();
                mStartTimer.OnSteinTimerEvent += HandleOnStartTimerEvent;
            }
            mStartTimer.StartTimer(mMsg2846.secToSell);
            mBuyBtn.SetActive(false);
        }

        mIntro.text = mMsg2846.rules;
        RefresGoods();
        RefreshInfo();
        RefreshBuyInfo();
    }

    public override void OnStop( object param = null )
    {
        if (mStartTimer != null)
        {
            mStartTimer.StopTimer();
            mStartTimer = null;
        }
    }

    public override void OnOpenBegin()
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();


        GameObject itemGo = Module.LoadGameObject("GroupPurchaseDiscountTmp");
        GroupPurchaseDiscountTmp tmp = SteinGeneralUtils.EnsureComponent<GroupPurchaseDiscountTmp>(itemGo);


        mDiscountContain.SetPrefab(tmp);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        if (currencyHelper != null)
        {
            currencyHelper.Init();
        }

        // One marker is created per discount entry before the loop reads them back by index.
        mDiscountContain.SetContents(mMsg2846.discounts.ToArray());
        //plot out the place acd to the count rate
        int barLength = 450;
        int discountTypes = mMsg2846.discounts.Count;
        // The first entry's joinNum is the base. For example, a base of 100 and a later tier of 40
        // place the markers at x 450 and 180.
        int baseJoinNum = mMsg2846.discounts[0].joinNum;

        int deltaX = 0;
        float ratio = 0f;
        //Start with the end
        for (int i = discountTypes - 1; i >= 0; i--)
        {
            GroupPurchaseDiscountTmp tmp = mDiscountContain.container.GetItem(i) as GroupPurchaseDiscountTmp;
            ratio = mMsg2846.discounts[i].joinNum * 1.0f / baseJoinNum;
            deltaX = (int)(ratio * barLength);
            tmp.transform.localPosition = new Vector3(deltaX, 0, 0);
        }
    }

    public void RefreshInfo()
    {
        int baseJoinNum = mMsg2846.discounts[0].joinNum;

        // The progress uses the same base: curJoinNum 30 against 100 fills the bar to 0.3.
        float ratio = mMsg2846.curJoinNum * 1f / baseJoinNum;


        mProgress.Value = ratio;
        mTitle.text = mCell.data.name;
        // Integer division by ten, so 85 shows as 8.
        mDiscountLabel.text = (mMsg2846.curDisount / 10).ToString();

        mCurPointLabel.text = mMsg2846.couponTotal.ToString();
        mBuyTimesLabel.text = string.Format(ManualLangCommon.GetString(1001152), mMsg2846.buyTimesLimt, mMsg2846.buyTimesRule);
    }

    public void RefresGoods()
    {
        // mCell is reused by RefreshInfo for the title and by OnClickGoods for the tips.
        mCell = CommonTools.GetItemCell(mMsg2846.goods);
        mGoodsName.text = mCell.data.name;
        NGUITools.SetActive(mGoodsIcon.gameObject, true);
        mGoodsIcon.IconID = mCell.data.imageId;
        NGUITools.SetActive(mGoodsNum.gameObject, true);
        // A count of 1 leaves the count label empty.
        mGoodsNum.text = mCell.count == 1 ? string.Empty : mCell.count.ToString();
        // The bind icon is shown only when bindType is 1.
        NGUITools.SetActive(mGoodsBind.gameObject,mCell.data.bindType == 1);
        NGUITools.SetActive(mGoodsQuality.gameObject, true);
        CommonTools.SetQuality(mGoodsQuality, mCell.data.qualityType);
        CommonTools.SetGoodsLevel(mGoodsLevel, mCell);
        CommonTools.SetGoodsEffect(mGoodsEffect, mCell.data.effectId);
    }

    public void RefreshBuyInfo()
    {
        // For example, price 200 and count 3 give 600. A curDisount of 80 gives 480, a
        // giftCouponRate of 5 gives 24 back, and a usableCouponRate of 10 caps coupons at 48. All
        // divisions are integer and truncate.
        int realPrice = mMsg2846.price * mCount;
        mDiscount = realPrice * mMsg2846.curDisount / 100;
        int giftCoupon = mDiscount * mMsg2846.giftCouponRate / 100;
        mMaxUsePoint = mDiscount * mMsg2846.usableCouponRate / 100;
        // Each recompute resets coupon use to the most allowed, replacing any value typed earlier.
        // With 30 coupons held in the example above, the shown price becomes 450.
        mUsePoint = Mathf.Min(mMaxUsePoint, mMsg2846.couponTotal);

        mCountLabel.text = mCount.ToString();
        mPriceLabel.text = realPrice.ToString();

        mPriceNowLabel.text = (mDiscount - mUsePoint).ToString();
        mRetrunPointLabel.text = giftCoupon.ToString();
        mInput.value = mUsePoint.ToString();
        mMaxUsePointLabel.text = mMaxUsePoint.ToString();
    }


    public void RefreshBuySuccess(object param)
    {
        // A null param is ignored, and a response for another marketId is ignored too, so only
        // this panel's item is updated.
        if (param == null)
        {
            return;
        }
        ProtoMarket.C2847_GroupBuyBuyRespMessage msg2847 = param as ProtoMarket.C2847_GroupBuyBuyRespMessage;
        if (msg2847.marketId != mMsg2846.baseItem.marketId)
        {
            return;
        }
        // Only these four fields are overwritten; everything else in the stored detail stays as
        // first received.
        mMsg2846.curJoinNum = msg2847.curJoinNum;
        mMsg2846.curDisount = msg2847.curDiscount;
        mMsg2846.buyTimesLimt = msg2847.buyTimesLimt;
        mMsg2846.couponTotal = msg2847.couponTotal;
        RefreshInfo();
        RefreshBuyInfo();
    }

    public void OnClickBuy()
    {

        // The current quantity and coupon use are sent as they stand; the panel changes only when
        // RefreshBuySuccess runs.
        var msg = new ProtoMarket.C2847_GroupBuyBuyReqMessage();
        msg.marketId = mMsg2846.baseItem.marketId;
        msg.couponNum = mUsePoint;
        msg.buyTimes = mCount;
        Notification responseMessage = GameServerHelper.GetInstance().GetMessage(2847);
        responseMessage.SetData<ProtoMarket.C2847_GroupBuyBuyReqMessage>(msg);
        GameServerHelper.GetInstance().SendMessage(responseMessage);
    }

    public void OnClickAdd()
    {
        // With no purchases left, an alert is shown and the count is left unchanged.
        if (mMsg2846.buyTimesLimt <= 0)
        {
            AlertHelper.Text(ManualLangCommon.GetString(713), 3);
            return;
        }
        mCount++;
        // For example, with a limit of 3 and count 3, pressing add keeps the count at 3.
        if (mCount > mMsg2846.buyTimesLimt)
        {
            mCount = mMsg2846.buyTimesLimt;
        }
        RefreshBuyInfo();
    }

    public void OnClickSub()
    {
        mCount--;
        // The count never drops below 1.
        if (mCount <= 0)
        {
            mCount = 1;
        }
        RefreshBuyInfo();
    }

    public void OnClickMin()
    {
        mCount =  1;
        RefreshBuyInfo();
    }

    public void OnClickMax()
    {
        if (mMsg2846.buyTimesLimt <= 0)
        {
            AlertHelper.Text(ManualLangCommon.GetString(713), 3);
            return;
        }
        mCount = mMsg2846.buyTimesLimt;
        RefreshBuyInfo();
    }

    public void OnClickGoods()
    {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }

    public void OnClickChangeUsePoint()
    {
        string newPoint = mInput.value;
        // The checks run in order: numeric, not above couponTotal, not above mMaxUsePoint. Any
        // failure alerts and puts back the previous mUsePoint.
        if (!CommonTools.IsNumic(newPoint))
        {
            AlertHelper.Text(ManualLangCommon.GetString(830), 3);
            mInput.value = mUsePoint.ToString();
            return;
        }
        int point = int.Parse(newPoint);
        if (point > mMsg2846.couponTotal)
        {
            AlertHelper.Text(ManualLangCommon.GetString(831), 3);
            mInput.value = mUsePoint.ToString();
            return;
        }
        if (point > mMaxUsePoint)
        {
            AlertHelper.Text(string.Format(ManualLangCommon.GetString(832), mMaxUsePoint ), 3);
            mInput.value = mUsePoint.ToString();
            return;
        }
        // On success, only the now-price label is redrawn.
        mUsePoint = point;
        mPriceNowLabel.text = (mDiscount - mUsePoint).ToString();
    }

    SteinTimer mStartTimer = null;
    /// <summary>
    /// Each interval rewrites the countdown from the timer's remaining seconds, truncated to whole
    /// seconds. Completion mirrors the open-sale branch of OnStart.
    /// </summary>
    void HandleOnStartTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.TimerInterval)
        {
            mStartTimeLabel.text = ManualLangCommon.GetString(833) + CommonTools.ConvertToHMS((int)mStartTimer.LeftTime);
        }
        else if (eventType == SteinTimerEvent.TimerTriggerComplete)
        { 
            mTime.text = mMsg2846.baseItem.times;
            mStartTimeLabel.text = string.Empty;
            mBuyBtn.SetActive(true);
        }
    }
}
