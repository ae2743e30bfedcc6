/*
 * Shows one goal-reward row with the reward goods for a condition, a description, and one of three
 * state indicators, and lets the player claim the reward. OnPostWidgetAssemble stores child
 * widgets by their GameObject name, and SetContentImpl fills them from a MarketGoalCondItem.
 * OnClickGet builds a claim request from that item plus the market id of the goal panel that is
 * currently open. RefreshGetted switches the row to its claimed look without waiting for new data.
 */
using Ionic.Zlib;
using ProtoMarket;
using Albenor.Commons.Network;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class GoalTmp : ASUIItemBase
{
    private UILabel mDesc;
    private UISprite mGetted;
    private UISprite mNotReach;
    private GameObject mGetBtn;
    private ContainerWidget mContain;
    /// <summary>
    /// Set by SetContentImpl and read by OnClickGet, so a row that never received content never
    /// sends a request.
    /// </summary>
    public MarketGoalCondItem mItem;
    /// <summary>
    /// Called once per child widget. Names not listed are ignored, and a widget whose name never
    /// appears leaves its field null.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "ButtonReceive":
                this.mGetBtn = widget.widgetGo;
                break;
            case "Des":
                this.mDesc = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "NotReached":
                this.mNotReach = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "AlreadyReceive":
                this.mGetted = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Contain":
                this.mContain = widget as ContainerWidget;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        this.gameObject.SetActive(true);
        this.mItem = content as MarketGoalCondItem;
        this._moduleId = XBModuleDefine.DefineOperating.MODULE_ID;
        GameObject prefab = this.OwnerModule.LoadGameObject("LIMIT_GOODS_ITEM");
        LimitActivityGoods goods = SteinGeneralUtils.EnsureComponent<LimitActivityGoods>(prefab);
        goods.SetModule(72);
        this.mContain.SetPrefab(goods);
        // Passing true here gives GetItemCell a different result than the single-argument calls
        // used elsewhere. Only a non-empty list replaces the container contents, so with no goods
        // the container keeps what it already held.
        List<ItemCell> list = CommonTools.GetItemCell(this.mItem.tokenGoodsItem, true);
        if (list.Count > 0)
        {
            this.mContain.SetContents(list.ToArray(), -1);
            this.mContain.container.Reposition();
        }
        this.mDesc.text = string.Format(ManualLangCommon.GetString(0x2f4), this.mItem.condId + CommonTools.GetTokenTypeName(22));
        // rewardState picks the indicator: 0 shows "not reached", 1 shows the claim button, and 2
        // shows "claimed". Any other value hides all three.
        this.mNotReach.gameObject.SetActive(this.mItem.rewardState == 0);
        this.mGetBtn.SetActive(this.mItem.rewardState == 1);
        this.mGetted.gameObject.SetActive(this.mItem.rewardState == 2);
    }

    public void OnClickGet()
    {
        // Claiming is only possible from state 1, the same state in which SetContentImpl shows the
        // button.
        if ((this.mItem == null) || (this.mItem.rewardState != 1))
        {
            return;
        }
        // The market id comes from the open goal panel, not from the row. If that panel is closed
        // or is of another type, the cast yields null and no request is sent.
        LimitActivityGoalUI openedUi = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineOperating.MODULE_ID, 0x41) as LimitActivityGoalUI;
        if (openedUi == null)
        {
            return;
        }
        C2832_MarketGoalRewardReqMessage data = new C2832_MarketGoalRewardReqMessage {
            marketId = openedUi.mMsg2831.baseItem.marketId,
            condId = this.mItem.condId
        };
        Notification message = GameServerHelper.GetInstance().GetMessage(0xb10);
        message.SetData<C2832_MarketGoalRewardReqMessage>(data);
        GameServerHelper.GetInstance().SendMessage(message);
    }

    /// <summary>
    /// Only the visuals change here. mItem keeps its rewardState.
    /// </summary>
    public void RefreshGetted()
    {
        this.mNotReach.gameObject.SetActive(false);
        this.mGetBtn.SetActive(false);
        this.mGetted.gameObject.SetActive(true);
    }
}
