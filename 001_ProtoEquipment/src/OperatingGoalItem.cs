/*
 * Renders one row of an operating goal list from a MarketGoalCondItem, showing its name, a
 * progress count, reward goods in a nested container, and one of three buttons chosen by
 * rewardState. With rewardState 0 the go button either shows a charge price (server price,
 * replaced by an SDK store price when one matches) or a plain go label for a forward id.
 * OnClickGet asks the server for the goal reward, using the market id held by the open
 * OperatingGoalUI. OnClickGo either starts a charge purchase, spends diamonds, or sends a forward
 * request. PlayGetted is the claimed-state switch that OperatingGoalUI calls after a reward
 * response.
 */
using System.Collections.Generic;
using System.Text;

using Albenor.Commons.Network;

using ProtoMarket;
using ProtoLogin;
using UnityEngine;
using System.Linq;

using ProtoCharge;
using ProtoProceed;

public class OperatingGoalItem : ASUIItemBase
{
    /// <summary>
    /// Index of the OperatingGoalUI inside the operating module, used to find the open list that
    /// owns this row.
    /// </summary>
    private const int GOAL_UI_INDEX = 11;

    private ContainerWidget mContain;
    private UILabel mDesc;
    private UILabel mProgress;
    private UILabel mHint;

    public GameObject mGetBtn;
    public GameObject mGetted;
    public GameObject mGoBtn;

    public MarketGoalCondItem mGoal;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "CONTAIN":
                mContain = widget as ContainerWidget;
                // Removing the handler before adding it keeps one subscription even if the widget
                // is assembled more than once.
                mContain.container.onReposition -= OnReposition;
                mContain.container.onReposition += OnReposition;
                break;
            case "DESC":
                mDesc = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "PROGRESS":
                mProgress = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "HINT":
                mHint = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "GET_BTN":
                mGetBtn = widget.widgetGo;
                break;
            case "GO_BTN":
                mGoBtn = widget.widgetGo;
                break;
            case "GETTED":
                mGetted = widget.widgetGo;
                break;
        }
    }

    /// <summary>
    /// Deactivates and reactivates the container object after each reposition, making Unity run its
    /// disable and enable callbacks on it and its children.
    /// </summary>
    private void OnReposition()
    {
        mContain.widgetGo.SetActive(false);
        mContain.widgetGo.SetActive(true);
    }

    public override void SetContentImpl(object content)
    {
        // content must be a MarketGoalCondItem; any other object leaves mGoal null and the next
        // line throws.
        mGoal = content as MarketGoalCondItem;
        mDesc.text = CommonTools.General_Black + mGoal.name;
        // Shows progress as current over goal, for example "3/10".
        mProgress.text = string.Format("{0}/{1}", mGoal.curValue, mGoal.goalValue);

        _moduleId = XBModuleDefine.DefineOperating.MODULE_ID;
        OperatingGoods item = SteinGeneralUtils.EnsureComponent<OperatingGoods>(OwnerModule.LoadGameObject("GOODS_ITEM"));
        mContain.SetPrefab(item);

        List<ItemCell> items = CommonTools.GetItemCell(mGoal.tokenGoodsItem, true);
        int count = items.Count;
        // The reward container is only filled and repositioned when the goal has reward goods;
        // with none it keeps whatever it held before.
        if (count > 0)
        {
            mContain.SetContents(items.ToArray());
            mContain.container.mGrid.repositionNow = true;
        }
        switch(mGoal.rewardState)
        {
            // State 0 hides the claim button and claimed marker and decides whether and how the go
            // button appears.
            case 0:
                mGetBtn.SetActive(false);
                mGetted.SetActive(false);
                if(mGoal.chargeCode != null)
                {
                    if (mGoal.chargeCode.productType == (int)MarketChargeProductType.Diamond)
                    {
                        // Diamond products show the best price followed by the localized diamond
                        // mark.
                        mGoBtn.GetComponentInChildren<UILabel>(true).text = string.Format("{0} " + ManualLangCommon.GetString((int)PROTOCOL_STRING_DEFINE.DIAMOND_MARK), mGoal.chargeCode.bestPriceGold);
                    }
                    else
                    {
                        // Other products show bestPriceGold divided by 10 in the localized price
                        // format, so 60 is shown as 6.
                        mGoBtn.GetComponentInChildren<UILabel>(true).text = string.Format(ManualLangCommon.GetString((int)PROTOCOL_STRING_DEFINE.ICON_PRICE_STRING), mGoal.chargeCode.bestPriceGold / 10);
                    }

                    //尝试使用SDK的价格方案
                    List<SDKShopGoodsInfo> list = SDKConnecterRoot.GetSDKShopGoods();
                    // When the SDK store lists a product with the same id as the charge code, its
                    // currency-formatted price replaces the server price set above.
                    if (list != null && list.Count > 0)
                    {
                        SDKShopGoodsInfo info = list.Find(o => mGoal.chargeCode != null && o.id == mGoal.chargeCode.productId);
                        if (info != null)
                        {
                            mGoBtn.GetComponentInChildren<UILabel>(true).text = CommonTools.GetSDKPriceCurrency(info);
                        }
                    }

                    mGoBtn.SetActive(true);
                }
                else
                {
                    // Without a charge code the go button only appears when the goal has a
                    // positive forward id.
                    mGoBtn.SetActive(mGoal.forwardId > 0);
                    mGoBtn.GetComponentInChildren<UILabel>(true).text = ManualLangCommon.GetString(ManualLangCommon.TIPS_BTN_GO);
                }
                break;
            case 1://可领取
                mGetBtn.SetActive(true);
                mGetted.SetActive(false);
                mGoBtn.SetActive(false);
                break;
            case 2://已领取
                mGetBtn.SetActive(false);
                mGetted.SetActive(true);
                mGoBtn.SetActive(false);
                break;
        }
    }

    public void OnClickGet()
    {
        C2832_MarketGoalRewardReqMessage req = new C2832_MarketGoalRewardReqMessage();
        // Requires the goal list UI to be open at GOAL_UI_INDEX; its mOperatingID supplies the
        // market id.
        req.marketId = (OwnerModule.GetOpennedUi(GOAL_UI_INDEX) as OperatingGoalUI).mOperatingID;
        req.condId = mGoal.condId;
        Notification msg = GameServerHelper.GetInstance().GetMessage(2832);
        msg.SetData(req);
        GameServerHelper.GetInstance().SendMessage(msg);
    }

    public void OnClickGo()
    {
        if (mGoal.chargeCode != null)
        {
            // Item and monthly products go through the charge prepare request; diamond products
            // use a market consume request; any other product type sends nothing.
            if (mGoal.chargeCode.productType == (int)MarketChargeProductType.Item
                || mGoal.chargeCode.productType == (int)MarketChargeProductType.Monthly)
            {
                C2805_ChargePrepBuyGoodsReqMessage req = new C2805_ChargePrepBuyGoodsReqMessage();
                req.requestCode = mGoal.chargeCode;
                Notification msg = GameServerHelper.GetInstance().GetMessage(2805);
                msg.SetData(req);
                GameServerHelper.GetInstance().SendMessage(msg);

                // After the purchase request, if the goal list is open, its parent UI (second
                // entry of BackBgUI) is closed and the operating module is told to close.
                OperatingGoalUI ui = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineOperating.MODULE_ID, GOAL_UI_INDEX) as OperatingGoalUI;
                if (ui != null)
                {
                    //打开商城界面
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, ui.BackBgUI[1]);
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.CLOSE_UI, null);
                }
            }
            else if (mGoal.chargeCode.productType == (int)MarketChargeProductType.Diamond)
            {
                C2905_MarketConsumeReqMessage req = new C2905_MarketConsumeReqMessage();
                // marketId on the goal is filled in by OperatingGoalUI.OnOpenComplete before rows
                // are shown.
                req.marketId = mGoal.marketId;
                req.requestCode = mGoal.chargeCode.requestCode;
                Notification msg = GameServerHelper.GetInstance().GetMessage(2905);
                msg.SetData(req);
                GameServerHelper.GetInstance().SendMessage(msg);
            }
        }
        else
        {
            //走forwardId
            C1021_ProceedGoReqMessage req = new C1021_ProceedGoReqMessage();
            Notification msg = GameServerHelper.GetInstance().GetMessage(1021);
            req.goId = mGoal.forwardId;
            msg.SetData(req);
            GameServerHelper.GetInstance().SendMessage(msg);
        }
    }

    /// <summary>
    /// Shows the claimed marker and hides both buttons without changing mGoal; the caller sets
    /// rewardState.
    /// </summary>
    public void PlayGetted()
    {
        this.mGetBtn.SetActive(false);
        this.mGetted.SetActive(true);

        this.mGoBtn.SetActive(false);
    }
}
