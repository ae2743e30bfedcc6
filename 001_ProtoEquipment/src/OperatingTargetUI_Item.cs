/*
 * Renders one market target as a row: a description, a progress text and one sub-item per reward,
 * each sub-item holding a claim button and a grid of goods cells. The target's recvStatus decides
 * which of each sub-item's button, unfinished mark and claimed mark is visible, first in SetState
 * and again in PlayGetted after a receive response. A sub-item's claim sends a 2821 request built
 * from the open target panel's market id, the condition id that SetState copies into the sub-item,
 * and the sub-item's own id as the reward index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Albenor.Commons.Network;
using ProtoMarket;
using ProtoCommon;
using ProtoGoodsCommon;
using Ionic.Zlib;

public class OperatingTargetItem : ASUIItemBase
{
    ContainerWidget mContain;
    UILabel mDesc;
    UIButton mGetBtn;
    UILabel mProgress;
    UILabel mHint;
    public MarketTargetItem mTarget;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "CONTAIN":
                mContain = widget as ContainerWidget;
                break;
            case "DESC":
                mDesc = (widget as SUILableWidget).lable;
                break;
            case "PROGRESS":
                mProgress = (widget as SUILableWidget).lable;
                break;
            case "GET_BTN":
                mGetBtn = (widget as SUIButtonWidget).button;
                break;
            case "HINT":
                mHint = (widget as SUILableWidget).lable;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // mTarget is kept so that OperatingTargetUI.RefreshGetted can match rows by condId and
        // PlayGetted can filter sub-items.
        mTarget = content as MarketTargetItem;
        mDesc.text = mTarget.condDesc;
        // Progress shows times used against the limit when timesLimit exists, otherwise current
        // against required schedule: currentSchedule 3 and requireSchedule 5 give "3/5".
        if(mTarget.timesLimit == null)
        {
            mProgress.text = string.Format("{0}/{1}", mTarget.currentSchedule, mTarget.requireSchedule);
        }
        else
        {
            mProgress.text = string.Format("{0}/{1}", mTarget.timesLimit.currentTimes, mTarget.timesLimit.maxTimes);
        }
        _moduleId = XBModuleDefine.DefineOperating.MODULE_ID;
        // The sub-item prefab is loaded and set as the template on every SetContentImpl call,
        // before the rewards are laid out.
        OperatingTargetSubItem prefab = SteinGeneralUtils.EnsureComponent<OperatingTargetSubItem>(OwnerModule.LoadGameObject("OPERATING_TARGET_SUB_ITEM"));
        prefab.SetModule(XBModuleDefine.DefineOperating.MODULE_ID);
        mContain.SetPrefab(prefab);
        int itemCount = mTarget.rewardList.Count;
        mContain.SetContents(mTarget.rewardList.ToArray(), -1);
        mContain.container.Reposition();
        // After the container places the sub-items, the UITable is enabled, repositioned at once
        // and flagged to reposition again, so the row layout follows the new reward count.
        UITable table = mContain.widgetGo.GetComponent<UITable>();
        table.enabled = true;
        table.Reposition();
        table.repositionNow = true;

        // The hint appears only for more than one reward: with 3 rewards, string 739 is formatted
        // with 3, while one or zero rewards leave it empty.
        mHint.text = itemCount > 1 ? string.Format(ManualLangCommon.GetString(739), itemCount) : string.Empty;
        // SetState must follow SetContents because it walks the sub-items just built.
        SetState();
    }

    /// <summary>
    /// Copies the target's condId into every sub-item, which PlayGetted and OnClickGet rely on,
    /// then sets visibility by recvStatus. Status 0 shows the unfinished mark, 1 shows the claim
    /// button and 2 shows the claimed mark; progress stays visible for all three, and any other
    /// value changes nothing.
    /// </summary>
    public void SetState()
    {
        for (int i = 0; i < mContain.container.Count; i++)
        {
            OperatingTargetSubItem widget = mContain.container.GetItem(i) as OperatingTargetSubItem;
            widget.mCondID = mTarget.condId;
            switch (mTarget.recvStatus)
            {
                case 0://未完成
                    NGUITools.SetActive(widget.mGetBtn.gameObject, false);
                    NGUITools.SetActive(widget.mNoSprite.gameObject, true);
                    NGUITools.SetActive(widget.mGetted.gameObject, false);
                    NGUITools.SetActive(mProgress.gameObject, true);
                    break;
                case 1://可领取
                    NGUITools.SetActive(widget.mGetBtn.gameObject, true);
                    NGUITools.SetActive(widget.mNoSprite.gameObject, false);
                    NGUITools.SetActive(widget.mGetted.gameObject, false);
                    NGUITools.SetActive(mProgress.gameObject, true);
                    break;
                case 2://已经领取
                    NGUITools.SetActive(widget.mNoSprite.gameObject, false);
                    NGUITools.SetActive(widget.mGetBtn.gameObject, false);
                    NGUITools.SetActive(widget.mGetted.gameObject, true);
                    NGUITools.SetActive(mProgress.gameObject, true);
                    break;
            }
        }
    }

    /// <summary>
    /// Applies the target from a receive response: the text and progress come from the response,
    /// while sub-items are matched against the stored mTarget's condId that SetState set. With
    /// status 2 the progress label's visibility is left as it was.
    /// </summary>
    public void PlayGetted(object param)
    {
        if (param == null) return;
        MarketTargetItem mTargetItem = param as MarketTargetItem;
        mDesc.text = mTargetItem.condDesc;
        if (mTargetItem.timesLimit == null)
        {
            mProgress.text = string.Format("{0}/{1}", mTargetItem.currentSchedule, mTargetItem.requireSchedule);
        }
        else
        {
            mProgress.text = string.Format("{0}/{1}", mTargetItem.timesLimit.currentTimes, mTargetItem.timesLimit.maxTimes);
        }
        for (int i = 0; i < mContain.container.Count; i++)
        {
            OperatingTargetSubItem widget = mContain.container.GetItem(i) as OperatingTargetSubItem;
            // Every sub-item whose condition id matches is updated.
            if (widget.mCondID != mTarget.condId) continue;
            switch (mTargetItem.recvStatus)
            {
                case 0://未完成
                    NGUITools.SetActive(widget.mGetBtn.gameObject, false);
                    NGUITools.SetActive(widget.mNoSprite.gameObject, true);
                    NGUITools.SetActive(widget.mGetted.gameObject, false);
                    NGUITools.SetActive(mProgress.gameObject, true);
                    break;
                case 1://可领取
                    NGUITools.SetActive(widget.mGetBtn.gameObject, true);
                    NGUITools.SetActive(widget.mNoSprite.gameObject, false);
                    NGUITools.SetActive(widget.mGetted.gameObject, false);
                    NGUITools.SetActive(mProgress.gameObject, true);
                    break;
                case 2://已经领取
                    NGUITools.SetActive(widget.mGetBtn.gameObject, false);
                    NGUITools.SetActive(widget.mNoSprite.gameObject, false);
                    NGUITools.SetActive(widget.mGetted.gameObject, true);
                    break;
            }
            continue;
        }
    }

    /// <summary>
    /// Used by player guidance to trigger the first sub-item's claim; an exception is logged
    /// instead of being thrown.
    /// </summary>
    public void GuideActionGet()
    {
        try
        {
            if (mContain != null && mContain.container.Count > 0)
            {
                OperatingTargetSubItem widget = mContain.container.GetItem(0) as OperatingTargetSubItem;
                widget.OnClickGet();
            }
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.ToString());
        }
    }
}
/// <summary>
/// One reward option of a target: its goods cells, plus the claim button and status marks that
/// OperatingTargetItem toggles.
/// </summary>
public class OperatingTargetSubItem : ASUIItemBase
{
    ContainerWidget mContain;
    public UIButton mGetBtn;
    public UISprite mGetBtnSpr;
    public UISprite mGetted;
    public UISprite mNoSprite;
    /// <summary>
    /// Set by OperatingTargetItem.SetState and 0 before that; it is sent as the condition id of a
    /// claim.
    /// </summary>
    public int mCondID;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "CONTAIN":
                mContain = widget as ContainerWidget;
                break;
            case "GET_BTN":
                mGetBtn = widget.widgetGo.GetComponent<UIButton>();
                // GET_BTN carries both the button and its sprite, so both fields come from the
                // same GameObject.
                mGetBtnSpr = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "GETTED":
                mGetted = (widget as SUISpriteWidget).sprite;
                break;
            case "NOSPRITE":
                mNoSprite = (widget as SUISpriteWidget).sprite;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        _moduleId = XBModuleDefine.DefineOperating.MODULE_ID;
        OperatingGoods prefab = SteinGeneralUtils.EnsureComponent<OperatingGoods>(OwnerModule.LoadGameObject("GOODS_ITEM"));
        mContain.SetPrefab(prefab);
        TokenAndGoodsItem _it = content as TokenAndGoodsItem;
        // The reward is expanded into item cells, and the container is cleared first so that
        // rebinding shows only the new reward's cells.
        List<ItemCell> cells = CommonTools.GetItemCell(_it);
        mContain.container.Clear();
        mContain.SetContents(cells.ToArray(), -1);
        mContain.container.Reposition();
        // The grid is enabled, repositioned at once and flagged to reposition again after the
        // cells change.
        UIGrid grid = mContain.widgetGo.GetComponent<UIGrid>();
        grid.enabled = true;
        grid.Reposition();
        grid.repositionNow = true;
    }

    public void OnClickGet()
    {
        C2821_MarketTargetReceiveReqMessage mMsg2821 = new C2821_MarketTargetReceiveReqMessage();
        // The target panel must be open as UI 5 of the owning module, since its mOperatingID
        // supplies the market id.
        mMsg2821.marketId = ((OwnerModule.GetOpennedUi(5)) as OperatingTargetUI).mOperatingID;
        mMsg2821.condId = mCondID;
        // The sub-item's own id is sent as the reward index.
        mMsg2821.rewardIndex = id;
        Notification notify = GameServerHelper.GetInstance().GetMessage(2821);
        notify.SetData(mMsg2821);
        GameServerHelper.GetInstance().SendMessage(notify);
    }
}
