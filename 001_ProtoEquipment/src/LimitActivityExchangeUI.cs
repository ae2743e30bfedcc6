/*
 * Shows a limited-time exchange list from a C2818 detail response. OnStart stores the message, and
 * OnOpenComplete picks one of two row prefabs by uiType, fills the container with ExchangeTmp
 * rows, and sets the currency and time labels. Each row draws up to three consumed materials and
 * one product and shows either the exchange button or the disabled one, depending on owned counts
 * and remaining times. Each row redraws its materials whenever the role's tokens or goods change.
 * Pressing exchange reads the market id from the open screen and sends request 2819;
 * RefreshExchange takes the response, matches the market and exchange ids, and lets that row
 * update its remaining-times display.
 */
using UnityEngine;
using ProtoCommon;
using ProtoMarket;
using System.Collections.Generic;
using Albenor.Commons.Network;

public class LimitActivityExchangeUI : ASteinUIBase
{
    ContainerWidget mContain;
    private UILabel mTime;
    public UILabel mNum;
    /// <summary>
    /// Public so that ExchangeTmp.OnClickExchange can read the market id from the open screen.
    /// </summary>
    public C2818_MarketExchangeDetailRespMessage mMsg2818;

    #region base function

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "RankingTable":
                mContain = widget as ContainerWidget;
                break;
            case "Time":
                mTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Num":
                mNum = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Main"; } }

    /// <summary>
    /// Maps the base item's panel type to the second entry of BackBgUI. A missing message or base
    /// item gives 1, and any unlisted type gives 60, the same as type 3.
    /// </summary>
    public int ParentUIIndex
    {
        get
        {
            if (mMsg2818 == null ||
                mMsg2818.baseItem == null )
            {
                return 1;
            }
            switch (mMsg2818.baseItem.panelType)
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
    /// A new array is built on each read, so it follows whatever mMsg2818 holds at that moment.
    /// </summary>
    public override int[] BackBgUI
    {
        get 
        {
            return new int[] { 72, ParentUIIndex };
        }
    }

    public override void OnStart(object param = null) 
    {
        mMsg2818 = param as C2818_MarketExchangeDetailRespMessage;
    }

    public override void OnStop(object param = null) 
    {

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
        // uiType 1 uses the ExchangeTmpBox prefab and any other value uses ExchangeTmp. The prefab
        // is chosen here rather than in ManualAssembleUI because it depends on the message from
        // OnStart.
        if (mMsg2818.uiType == 1)
        {
            ExchangeTmp temp = Module.LoadGameObject("ExchangeTmpBox").EnsureComponent<ExchangeTmp>();
            mContain.SetPrefab(temp);
        }
        else
        { 
            ExchangeTmp temp = Module.LoadGameObject("ExchangeTmp").EnsureComponent<ExchangeTmp>();
            mContain.SetPrefab(temp);   
        }
        mContain.SetContents(mMsg2818.exchanges.ToArray());
        mContain.container.Reposition();

        // Only uiType 3 fills this label, with localized text 26036 followed by the amount of
        // money type 22; every other type clears it.
        if (mMsg2818.uiType == 3)
        {
            mNum.text = ManualLangCommon.GetString(26036, false) + MoneyManager.getInstance().GetMoneyValueByType(22).ToString();
        }
        else
        {
            mNum.text = string.Empty;
        }
        mTime.text = mMsg2818.baseItem.times;
    }

    public void RefreshExchange(object param)
    {
        if (param == null)
            return;

        C2819_MarketExchangeRespMessage msg = param as C2819_MarketExchangeRespMessage;

        if (this.mMsg2818.baseItem.marketId != msg.marketId)
            return;

        // The money label is recomputed after each exchange response, using the same rule as
        // OnOpenComplete.
        if (mMsg2818.uiType == 3)
        {
            mNum.text = ManualLangCommon.GetString(26036, false) + MoneyManager.getInstance().GetMoneyValueByType(22).ToString();
        }
        else
        {
            mNum.text = string.Empty;
        }

        // Scans the rows for the matching exchange id and passes the server's new times limit to
        // that row only, stopping at the first match.
        for (int i = 0; i < mContain.container.Count; i++)
        {
            ExchangeTmp et = this.mContain.container.GetItem(i) as ExchangeTmp;
            if (et.mExchange.exchangeId != msg.exchangeId)
                continue;

            et.PlayExchange(msg.timesLimit);
            break;
        }
    }

    #endregion
}

/// <summary>
/// One exchange row. CanExchange is rebuilt on each material refresh and decides which of the
/// exchange and no-exchange buttons is shown.
/// </summary>
public class ExchangeTmp : ASUIItemBase
{
    UIButton mExchargeBtn;
    UIButton mMartialBtn;
    UIButton mMartial2Btn;
    UIButton mMartial3Btn;
    UIButton mProductBtn;

    UILabel mTimes;

    GameObject mExchangeNoBtn;
    UISprite mAdd;
    UISprite mAdd2;

    public MarketExchangeItem mExchange;
    private List<ItemCell> mProducts;
    private List<ItemCell> mMartials;

    /// <summary>
    /// Set true at the start of OnGoodsTocken and cleared by RefreshGoods when any material that is
    /// not type 0 is short; SetContentImpl and PlayExchange read it afterwards.
    /// </summary>
    private bool CanExchange = false;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "ExchangeBtn":
                mExchargeBtn = (widget as SUIButtonWidget).button;
                break;
            case "ExchangeNoBtn":
                mExchangeNoBtn = widget.widgetGo;
                break;
            case "MATRIAL1":
                mMartialBtn = (widget as SUIButtonWidget).button;
                break;
            case "MATRIAL2":
                mMartial2Btn = (widget as SUIButtonWidget).button;
                break;
            case "MATRIAL3":
                mMartial3Btn = (widget as SUIButtonWidget).button;
                break;
            case "PRODUCT":
                mProductBtn = (widget as SUIButtonWidget).button;
                break;
            case "ADD1":
                mAdd = (widget as SUISpriteWidget).sprite;
                break;
            case "ADD2":
                mAdd2 = (widget as SUISpriteWidget).sprite;
                break;

            case "TIMES":
                mTimes = (widget as SUILableWidget).lable;
                break;
        }
    }

    /// <summary>
    /// Subscribes to the role's token and goods change event while the row is in the list. OnRemove
    /// unsubscribes, so the two must stay paired.
    /// </summary>
    public override void OnAdd()
    {
        base.OnAdd();
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt += this.OnGoodsTocken;
    }

    public override void OnRemove()
    {
        base.OnRemove();
        RoleCharacter.GetInstance().tokenAndGoodsChangeSimpleEvt -= this.OnGoodsTocken;
    }

    /// <summary>
    /// Rebuilds the materials from mExchange.consume and redraws their slots. A count of 1, 2 or 3
    /// sets the matching slots and plus signs; for example, two materials hide slot three and the
    /// second plus sign. Coming from the change event, it leaves the exchange buttons as they are
    /// until SetContentImpl or PlayExchange runs.
    /// </summary>
    private void OnGoodsTocken()
    {
        CanExchange = true;
        mMartials = CommonTools.GetItemCell(mExchange.consume);
        switch (mMartials.Count)
        {
            case 1:
                RefreshGoods(mMartialBtn, mMartials[0],true);
                NGUITools.SetActive(mMartial2Btn.gameObject, false);
                NGUITools.SetActive(mMartial3Btn.gameObject, false);
                NGUITools.SetActive(mAdd.gameObject, false);
                NGUITools.SetActive(mAdd2.gameObject, false);
                break;
            case 2:
                RefreshGoods(mMartialBtn, mMartials[0],true);
                RefreshGoods(mMartial2Btn, mMartials[1],true);
                NGUITools.SetActive(mMartial3Btn.gameObject, false);
                NGUITools.SetActive(mAdd.gameObject, true);
                NGUITools.SetActive(mAdd2.gameObject, false);
                break;
            case 3:
                RefreshGoods(mMartialBtn, mMartials[0],true);
                RefreshGoods(mMartial2Btn, mMartials[1],true);
                RefreshGoods(mMartial3Btn, mMartials[2],true);
                NGUITools.SetActive(mAdd.gameObject, true);
                NGUITools.SetActive(mAdd2.gameObject, true);
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mExchange = content as MarketExchangeItem;
        // Materials are refreshed first so that CanExchange is current before the buttons are
        // chosen below.
        OnGoodsTocken();
        mProducts = CommonTools.GetItemCell(mExchange.obtain);
        RefreshGoods(mProductBtn, mProducts[0],false);
        // A null times limit means no limit, so the buttons follow CanExchange alone. With a
        // limit, zero remaining times forces the disabled button even when the materials are
        // enough.
        if (mExchange.timesLimit == null || mExchange.timesLimit.currentTimes > 0)
        {
            NGUITools.SetActive(mExchargeBtn.gameObject, CanExchange);
            NGUITools.SetActive(mExchangeNoBtn, !CanExchange);
        }
        else
        {
            NGUITools.SetActive(mExchargeBtn.gameObject, false);
            NGUITools.SetActive(mExchangeNoBtn, true);
        }

        if (mExchange.timesLimit == null)
        {
            NGUITools.SetActive(mTimes.gameObject, false);
            return;
        }
        NGUITools.SetActive(mTimes.gameObject, true);
        // Remaining times above zero use the muted color, and zero uses red.
        mTimes.color = mExchange.timesLimit.currentTimes > 0 ? new Color(0.32f, 0.3f, 0.4f, 1f) : Color.red;
        // scopeType 1 puts localized text 758 before the current/max counter, for example 2/5;
        // other scopes show only the counter.
        if (mExchange.timesLimit.scopeType == 1)
        {

            mTimes.text = string.Format(ManualLangCommon.GetString(758, false) + "{0}/{1}",
                mExchange.timesLimit.currentTimes, mExchange.timesLimit.maxTimes);
        }
        else
        {
            mTimes.text = string.Format("{0}/{1}", mExchange.timesLimit.currentTimes, mExchange.timesLimit.maxTimes);
        }
    }

    /// <summary>
    /// set marks a material slot. Type 0 materials show just the required count. Other material
    /// types show owned/required, for example 3/5, and clear CanExchange when the owned amount is
    /// below the required one. Products (set false) show the count through GetChineseAmount. Child
    /// parts are found by fixed names.
    /// </summary>
    private void RefreshGoods(UIButton panel, ItemCell cell,bool set)
    {
        if (panel == null || cell == null)
            return;

        NGUITools.SetActive(panel.gameObject, true);
        UIIcon Icon = panel.transform.Find("ICON").GetComponent<UIIcon>();
        Icon.IconID = cell.data.imageId;
        UISprite Quality = panel.transform.Find("QUALITY").GetComponent<UISprite>();
        CommonTools.SetQuality(Quality, cell.data.qualityType);
        UILabel Num = panel.transform.Find("NUM").GetComponent<UILabel>();
        if (cell.data.type == 0 && set)
        {
            Num.text = cell.count.ToString();
        }
        else if(set)
        {
            Num.text = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(cell.data.goodsId, false, false) + "/" + cell.count;
            bool intTocken = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(cell.data.goodsId, false, false) >= cell.count ? true : false;
            if (!intTocken)
            {
                CanExchange = false;
            }
        }
        else
			Num.text = CommonTools.GetChineseAmount(cell.count);

		UILabel Level = panel.transform.Find("LEVEL").GetComponent<UILabel>();
        CommonTools.SetGoodsLevel(Level, cell);
        GameObject Effect = panel.transform.Find("EFFECT").gameObject;
        CommonTools.SetGoodsEffect(Effect, cell.data.effectId);
        //碎片
        UISprite Chip = panel.transform.Find("Chip").GetComponent<UISprite>();
        CommonTools.SetChipFlag(Chip, cell);
    }

    public void OnClickExchange()
    {
        // The market id comes from the open exchange UI (operating module, index 66); if that UI
        // is not open, nothing is sent.
        LimitActivityExchangeUI exUi = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineOperating.MODULE_ID, 66) as LimitActivityExchangeUI;
        if (exUi == null)
            return;

        C2819_MarketExchangeReqMessage msg = new C2819_MarketExchangeReqMessage();
        msg.marketId = exUi.mMsg2818.baseItem.marketId;
        msg.exchangeId = this.mExchange.exchangeId;
        Notification n = GameServerHelper.GetInstance().GetMessage(2819);
        n.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(n);
    }

    public void OnClickGoods()
    {
        // Each material button opens tips only when the list has an entry at its slot index, so a
        // row with one material ignores taps on slots two and three.
        if (mMartials== null || mMartials.Count <= 0)
            return;

        TipsUtils.OpenTips(TipsSource.None, mMartials[0]);
    }

    public void OnClickGoods2()
    {
        if (mMartials == null || mMartials.Count <= 1)
            return;

        TipsUtils.OpenTips(TipsSource.None, mMartials[1]);
    }

    public void OnClickGoods3()
    {
        if (mMartials == null || mMartials.Count <= 2)
            return;

        TipsUtils.OpenTips(TipsSource.None, mMartials[2]);
    }

    public void OnClickProduct()
    {
        if (mProducts == null || mProducts.Count <= 0)
            return;

        TipsUtils.OpenTips(TipsSource.None, mProducts[0]);
    }

    /// <summary>
    /// Takes the server's updated times limit. Null hides the counter and leaves the buttons alone.
    /// Otherwise the button and counter rules match SetContentImpl, using the CanExchange value
    /// from the last material refresh.
    /// </summary>
    public void PlayExchange(object param)
    {
        if (param == null)
        {
            NGUITools.SetActive(mTimes.gameObject, false);
            return;
        }

        TimesLimitItem item = param as TimesLimitItem;

        if (item.currentTimes > 0)
        {
            NGUITools.SetActive(mExchargeBtn.gameObject, CanExchange);
            NGUITools.SetActive(mExchangeNoBtn, !CanExchange);
        }
        else
        {
            NGUITools.SetActive(mExchargeBtn.gameObject, false);
            NGUITools.SetActive(mExchangeNoBtn, true);
        }

        NGUITools.SetActive(mTimes.gameObject, true);
        mTimes.color = item.currentTimes > 0 ? new Color(0.32f, 0.3f, 0.4f, 1f) : Color.red;
        if (item.scopeType == 1)
        {

            mTimes.text = string.Format(ManualLangCommon.GetString(758, false) + "{0}/{1}",
                item.currentTimes,item.maxTimes);
        }
        else
        {
            mTimes.text = string.Format("{0}/{1}", item.currentTimes, item.maxTimes);
        }
    }



}
