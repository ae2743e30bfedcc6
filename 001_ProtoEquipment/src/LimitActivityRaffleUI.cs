/*
 * Runs a raffle panel that lists prize goods, shows single and ten-draw prices, sends draw
 * requests and plays a focus animation over the prizes when a result arrives. OnStart stores the
 * panel message that every later step reads, ManualAssembleUI sets the item prefab, and
 * OnOpenComplete fills in the prizes and prices. StartRaffle takes the draw reply. On success,
 * PlayRaffle steps through PLAY_INDEX with Invoke, and StopRaffle then flashes the won places,
 * sends a stop request and refreshes the prices. The price display depends on the free-draw count
 * copied from the reply.
 */
using ProtoCommon;
using ProtoMarket;
using Albenor.Commons.Network;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class LimitActivityRaffleUI : ASteinUIBase
{
    private ContainerWidget mContain;
    private UIIcon mPriceIcon;
    private UILabel mPrice;
    private UIIcon mPrice10Icon;
    private UILabel mPrice10;
    private GameObject mRed;
    private UILabel mTime;
    private UILabel mFree;
    private UILabel mButton10Free;
    /// <summary>
    /// Panel data from OnStart. StartRaffle overwrites its freeCount so that RefreshPrice shows the
    /// latest value.
    /// </summary>
    public C2840_MarketTaobaoPanelRespMessage mMsg2840;
    /// <summary>
    /// Latest draw reply. StopRaffle reads its place list after the animation ends.
    /// </summary>
    private C2841_MarketTaobaoStopPlaceRespMessage mMsg2841;
    /// <summary>
    /// Position in PLAY_INDEX of the next item to focus. It is reset to 0 on each successful draw.
    /// </summary>
    private int mPlayIndex;
    /// <summary>
    /// Container item indices in the order the focus moves: 23 steps from 0 out to 11 and back to 0
    /// along a back-and-forth path. An entry that yields no item is skipped but still uses up a
    /// step.
    /// </summary>
    private readonly int[] PLAY_INDEX = new int[] { 
        0, 1, 2, 3, 7, 6, 5, 4, 8, 9, 10, 11, 10, 9, 8, 4, 5, 6, 7, 3, 
        2, 1, 0
     };
    private const int COL = 4;
    /// <summary>
    /// Item currently focused by the animation, kept so that the next step or StopRaffle can clear
    /// its focus.
    /// </summary>
    private LimitActivityGoods mCur;
    /// <summary>
    /// Goods id and count needed per draw, taken from consumeGoods in OnStart. RefreshPrice
    /// compares the player's stock against them.
    /// </summary>
    private int mConsumeGoodsID;
    private int mConsumeGoodsNum;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Contain":
                this.mContain = widget as ContainerWidget;
                break;
            case "priceIcon":
                this.mPriceIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "price":
                this.mPrice = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "price10Icon":
                this.mPrice10Icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "price10":
                this.mPrice10 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Red":
                this.mRed = widget.widgetGo;
                break;
            case "Time":
                this.mTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Free":
                this.mFree = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Button10Free":
                this.mButton10Free = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }
    public override string DefaultLayer =>
        "main";

    public override string Displayer =>
        "Main";

    /// <summary>
    /// Maps the message's panel type to the index placed in BackBgUI. No message gives 1, types 0,
    /// 2, 4 and 5 each have their own value, and type 3 or any other type gives 60.
    /// </summary>
    public int ParentUIIndex
    {
        get
        {
            if ((this.mMsg2840 == null) || (this.mMsg2840.baseItem == null))
            {
                return 1;
            }
            switch (this.mMsg2840.baseItem.panelType)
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
            }
            return 60;
        }
    }

    public override int[] BackBgUI =>
        new int[] { 0x48, this.ParentUIIndex };

    /// <summary>
    /// Must run before the other lifecycle methods, because they all read mMsg2840 and the consume
    /// goods fields directly.
    /// </summary>
    public override void OnStart(object param = null)
    {
        this.mMsg2840 = param as C2840_MarketTaobaoPanelRespMessage;
        ItemCell cell = CommonTools.GetItemCellForLite(this.mMsg2840.consumeGoods);
        this.mConsumeGoodsID = cell.data.goodsId;
        this.mConsumeGoodsNum = cell.count;
    }

    public override void OnStop(object param = null)
    {
    }

    public override void OnOpenBegin()
    {
    }

    /// <summary>
    /// The prefab is set once here. OnOpenComplete only changes the contents.
    /// </summary>
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        GameObject prefab = base.Module.LoadGameObject("LIMIT_GOODS_ITEM");
        LimitActivityGoods goods = SteinGeneralUtils.EnsureComponent<LimitActivityGoods>(prefab);
        this.mContain.SetPrefab(goods);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        List<ItemCell> list = CommonTools.GetItemCell(this.mMsg2840.displayGoods);
        // Clearing first keeps items from a previous open out of the list.
        this.mContain.container.Clear();
        this.mContain.SetContents(list.ToArray(), -1);
        this.mContain.container.Reposition();
        this.mPrice10Icon.IconID = CommonTools.GetTokenTypeIcon(this.mMsg2840.tenMoneyItems.moneyType);
        this.mPrice10.text = this.mMsg2840.tenMoneyItems.money.ToString();
        this.mButton10Free.text = string.Format(ManualLangCommon.GetString(0x2dd), 10);
        this.RefreshPrice();
        this.mTime.text = this.mMsg2840.baseItem.times;
        // After Reposition has laid out the items, the last two container children are moved to
        // fixed local positions. This needs at least two children.
        for (int i = 0; i < this.mContain.container.Count; i++)
        {
            this.mContain.container.transform.GetChild(this.mContain.container.Count - 2).localPosition = new Vector3(138f, -173f, 0f);
            this.mContain.container.transform.GetChild(this.mContain.container.Count - 1).localPosition = new Vector3(252f, -173f, 0f);
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        this.mContain.container.Clear();
    }

    /// <summary>
    /// Chooses between three price displays: free draws, a consume item the player owns, or the
    /// currency price.
    /// </summary>
    private void RefreshPrice()
    {
        // While free draws remain, the red marker and the free label replace the price icon. For
        // example, a freeCount of 2 is formatted into the free text.
        bool flag = this.mMsg2840.freeCount > 0;
        this.mRed.SetActive(flag);
        if (flag)
        {
            this.mPriceIcon.gameObject.SetActive(false);
            this.mFree.gameObject.SetActive(true);
            this.mFree.text = string.Format(ManualLangCommon.GetString(0xaae70), this.mMsg2840.freeCount);
        }
        else
        {
            // An id of 0 or less skips the inventory lookup and falls back to the currency price,
            // as does owning none of the item.
            int itemNumByGoodsId = 0;
            if (this.mConsumeGoodsID > 0)
            {
                itemNumByGoodsId = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemNumByGoodsId(this.mConsumeGoodsID);
            }
            if (itemNumByGoodsId <= 0)
            {
                this.mPriceIcon.gameObject.SetActive(true);
                this.mFree.text = string.Format(ManualLangCommon.GetString(0x2dd), 1);
                this.mPriceIcon.IconID = CommonTools.GetTokenTypeIcon(this.mMsg2840.onceMoneyItems.moneyType);
                this.mPrice.text = CommonTools.GetTokenTypeName(this.mMsg2840.tenMoneyItems.moneyType) + "x" + this.mMsg2840.onceMoneyItems.money.ToString();
            }
            else
            {
                ItemCell itemByGoodsId = RoleCharacter.GetInstance().RolePlayer.itemManager.GetItemByGoodsId(this.mConsumeGoodsID);
                this.mFree.text = string.Format(ManualLangCommon.GetString(0x2dd), 1);
                this.mPriceIcon.gameObject.SetActive(true);
                this.mPriceIcon.IconID = itemByGoodsId.data.imageId;
                // Shows the item name followed by owned/required. For example, 3 owned and 1
                // needed gives the name + "3/1".
                this.mPrice.text = itemByGoodsId.data.name + $"{itemNumByGoodsId}/{this.mConsumeGoodsNum}";
            }
        }
    }

    /// <summary>
    /// Both draw buttons send the same request and differ only in the type, which comes from the
    /// single or ten-draw price item. StartRaffle expects the matching C2841 response type.
    /// </summary>
    public void OnClickOne()
    {
        C2841_MarketTaobaoStopPlaceReqMessage data = new C2841_MarketTaobaoStopPlaceReqMessage {
            marketId = this.mMsg2840.baseItem.marketId,
            type = this.mMsg2840.onceMoneyItems.type
        };
        Notification message = GameServerHelper.GetInstance().GetMessage(0xb19);
        message.SetData<C2841_MarketTaobaoStopPlaceReqMessage>(data);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    public void OnClickTen()
    {
        C2841_MarketTaobaoStopPlaceReqMessage data = new C2841_MarketTaobaoStopPlaceReqMessage {
            marketId = this.mMsg2840.baseItem.marketId,
            type = this.mMsg2840.tenMoneyItems.type
        };
        Notification message = GameServerHelper.GetInstance().GetMessage(0xb19);
        message.SetData<C2841_MarketTaobaoStopPlaceReqMessage>(data);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    public void OnHelpBtn_Click()
    {
        C2813_MarketIntroduceReqMessage data = new C2813_MarketIntroduceReqMessage {
            marketId = this.mMsg2840.marketId
        };
        Notification message = GameServerHelper.GetInstance().GetMessage(0xafd);
        message.SetData<C2813_MarketIntroduceReqMessage>(data);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    /// <summary>
    /// freeCount is copied first so that it stays current either way. A reply type other than 1
    /// only shows the reply's info text for 3 seconds and plays no animation.
    /// </summary>
    public void StartRaffle(object param)
    {
        this.mMsg2841 = param as C2841_MarketTaobaoStopPlaceRespMessage;
        this.mMsg2840.freeCount = this.mMsg2841.freeCount;
        if (this.mMsg2841.type != 1)
        {
            AlertHelper.Text(this.mMsg2841.info, 3f);
        }
        else
        {
            this.mPlayIndex = 0;
            // Stops any flashing left over from the previous draw before the focus animation
            // starts.
            for (int i = 0; i < this.mContain.container.Count; i++)
            {
                LimitActivityGoods item = this.mContain.container.GetItem(i) as LimitActivityGoods;
                item.StopFlash();
            }
            this.PlayRaffle();
        }
    }

    /// <summary>
    /// Each call clears the previous focus, focuses PLAY_INDEX[mPlayIndex] and schedules itself
    /// again 0.08 s later. After the last of the 23 entries it schedules StopRaffle instead, so
    /// StopRaffle runs 23 × 0.08 = 1.84 s after StartRaffle. Invoke looks methods up by name, so
    /// renaming either method breaks the chain.
    /// </summary>
    private void PlayRaffle()
    {
        if (this.mCur != null)
        {
            this.mCur.SetFocus(false);
        }
        int index = this.PLAY_INDEX[this.mPlayIndex];
        LimitActivityGoods item = this.mContain.container.GetItem(index) as LimitActivityGoods;
        if (item != null)
        {
            item.SetFocus(true);
            this.mCur = item;
        }
        this.mPlayIndex++;
        int length = this.PLAY_INDEX.Length;
        if (this.mPlayIndex >= length)
        {
            base.Invoke("StopRaffle", 0.08f);
        }
        else
        {
            base.Invoke("PlayRaffle", 0.08f);
        }
    }

    /// <summary>
    /// Flashes every container index in the reply's place list, and each of those indices must map
    /// to a LimitActivityGoods item. It then asks the server to stop the draw and redraws the price
    /// using the freeCount copied in StartRaffle.
    /// </summary>
    public void StopRaffle()
    {
        if (this.mCur != null)
        {
            this.mCur.SetFocus(false);
        }
        for (int i = 0; i < this.mMsg2841.place.Count; i++)
        {
            int index = this.mMsg2841.place[i];
            LimitActivityGoods item = this.mContain.container.GetItem(index) as LimitActivityGoods;
            item.StartFlash();
        }
        C2842_MarketTaobaoStopReqMessage data = new C2842_MarketTaobaoStopReqMessage {
            marketId = this.mMsg2840.baseItem.marketId
        };
        Notification message = GameServerHelper.GetInstance().GetMessage(0xb1a);
        message.SetData<C2842_MarketTaobaoStopReqMessage>(data);
        GameServerHelper.GetInstance().SendMessage(message);
        this.RefreshPrice();
    }
}
