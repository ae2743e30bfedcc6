/*
 * One row in the recharge target list. It shows the target's description, its first reward list
 * and a state that depends on the claim status. A tap on the row sends item event 1, which
 * OperatingRechargeUI handles in ContainInvoke, but only for targets that have a shape. OnClickGet
 * sends a 2821 claim request, with the market id read from the open OperatingRechargeUI.
 * PlayGetted switches the row to the claimed state when the response for its condId arrives.
 */
using System.Collections.Generic;
using UnityEngine;
using Albenor;
using Albenor.Commons.Network;

public class RechargeTemp : ASUIItemBase
{
    /// <summary>
    /// Public so OperatingRechargeUI can mark the chosen row selected after every row has cleared
    /// its own toggle.
    /// </summary>
    public UIToggle mBtn;
    ContainerWidget mContain;
    UISprite mGetBtn;
    UISprite mGetted;

    UILabel mName;
    UILabel mProgress;
    GameObject mNoSprite;

    public ProtoMarket.MarketTargetItem mTarget;


    public RechargeTemp()
    {

    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {

        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Btn":
                mBtn = widget.widgetGo.GetComponent<UIToggle>();
                UIEventListener.Get(widget.widgetGo).onClick = OnClickSelect;
                break;
            case "CONTAIN":
                mContain = widget as ContainerWidget;
                break;
            case "GET_BTN":
                mGetBtn = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "GETTED":
                mGetted = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "DESC":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "PROGRESS":
                mProgress = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "NoSprite":
                mNoSprite = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // The module id is set before OwnerModule.LoadGameObject is called.
        _moduleId = XBModuleDefine.DefineOperating.MODULE_ID;
        OperatingGoods item = OwnerModule.LoadGameObject("GOODS_ITEM").EnsureComponent<OperatingGoods>();
        mContain.SetPrefab(item);

        mTarget = content as ProtoMarket.MarketTargetItem;

        // Only the first entry of rewardList is shown.
        List<ItemCell> items = CommonTools.GetItemCell(mTarget.rewardList[0], true);
        mContain.container.Clear();
        mContain.SetContents(items.ToArray());
        mContain.container.Reposition();
        UIGrid grid = mContain.widgetGo.GetComponent<UIGrid>();
        grid.enabled = true;
        grid.Reposition();
        grid.repositionNow = true;

        // UNRECEIVED shows progress text such as 3/10 and the NoSprite object. TOBE_RECEIVED shows
        // the get button, and RECEIVED shows the claimed mark. Both of those clear the progress
        // text and hide NoSprite.
        switch (mTarget.recvStatus)
        {
            case ProtoMarket.ActivityRecvStatus.UNRECEIVED:
                NGUITools.SetActive(mGetBtn.gameObject, false);
                NGUITools.SetActive(mGetted.gameObject, false);
                mProgress.gameObject.SetActive(true);
                mNoSprite.gameObject.SetActive(true);
                mProgress.text = string.Format("{0}/{1}", mTarget.currentSchedule, mTarget.requireSchedule);
                break;
            case ProtoMarket.ActivityRecvStatus.TOBE_RECEIVED:
                NGUITools.SetActive(mGetBtn.gameObject, true);
                NGUITools.SetActive(mGetted.gameObject, false);
                mProgress.text = string.Empty;
                mNoSprite.gameObject.SetActive(false);
                break;
            case ProtoMarket.ActivityRecvStatus.RECEIVED:
                NGUITools.SetActive(mGetBtn.gameObject, false);
                NGUITools.SetActive(mGetted.gameObject, true);
                mProgress.text = string.Empty;
                mNoSprite.gameObject.SetActive(false);
                break;
        }

        mName.text = mTarget.condDesc;
        // Every fill clears the selection, so it is set again only by the caller.
        mBtn.Set(false);
    }


    /// <summary>
    /// Targets without shape send no event, so the title and preview stay as they were.
    /// </summary>
    public void OnClickSelect(GameObject obj)
    {
        if (mTarget.shape == null)
        {
            return;
        }
        InvokeItemEvent(1);
    }


    public void OnClickGet()
    {
        if (mTarget.recvStatus != ProtoMarket.ActivityRecvStatus.TOBE_RECEIVED)
        {
            return;
        }

        // Reads the market id from the operating module's open UI 12, cast to OperatingRechargeUI.
        OperatingRechargeUI ui = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineOperating.MODULE_ID).GetOpennedUi(12) as OperatingRechargeUI;
        int marketId = ui.mMsg2820.baseItem.marketId;
        ProtoMarket.C2821_MarketTargetReceiveReqMessage msg = new ProtoMarket.C2821_MarketTargetReceiveReqMessage();
        msg.marketId = marketId;
        msg.condId = mTarget.condId;
        // The claim always asks for reward index 0, which matches the single reward list shown.
        msg.rewardIndex = 0;
        Albenor.Commons.Network.Notification notify = GameServerHelper.GetInstance().GetMessage(2821);
        notify.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(notify);
        

    }


    /// <summary>
    /// Changes the shared target's status to RECEIVED, hides the get button and NoSprite, and shows
    /// the claimed mark.
    /// </summary>
    public void PlayGetted()
    {
        mTarget.recvStatus = ProtoMarket.ActivityRecvStatus.RECEIVED;
        NGUITools.SetActive(mGetBtn.gameObject, false);
        NGUITools.SetActive(mGetted.gameObject, true);
        mNoSprite.gameObject.SetActive(false);
    }


}
