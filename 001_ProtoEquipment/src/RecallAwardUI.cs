/*
 * Lists market targets from a 2820 response and lets the player claim their rewards. Each
 * RecallTARGETItem row shows one target's description and progress and holds RecallTargetSubItem
 * lines, one per reward. A line's claim button sends 2821 with the market id of the open
 * RecallAwardUI (UI 71), the target's condId and the reward index. When the 2821 response returns,
 * RefreshGetted finds the matching row, has it redraw its lines and copies the new status into the
 * container's stored contents. Red point 79 is refreshed when market 3010 opens and after each
 * claim result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Albenor.Commons.Network;
using UnityEngine;


public class RecallAwardUI : ASteinUIBase
{
    private SUIWrapContainerWidget mContain;

    private ProtoMarket.C2820_MarketTargetDetailRespMessage mMsg2820;
    /// <summary>
    /// Market id of the open list, set in OnOpenComplete; RecallTargetSubItem.OnClickGet reads it
    /// through UI index 71 when it builds a claim request.
    /// </summary>
    public int mOperatingID;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch(widget.widgetGo.name)
        {
            case "CONTAIN":
                mContain = widget as SUIWrapContainerWidget;
                break;
        }
    }

    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Main"; } }

    public override void OnOpenBegin()
    {
    }


    public override void OnStart(object param = null)
    {
        mMsg2820 = param as ProtoMarket.C2820_MarketTargetDetailRespMessage;
    }

    public override void OnStop(object param = null)
    {
        mContain.container.Clear();
    }

    public int ParentUIIndex
    {
        get
        {
            // With no message or no baseItem, the parent is UI_MAIN.
            if (mMsg2820 == null || mMsg2820.baseItem == null)
            {
                return XBModuleDefine.DefineOperating.UI_MAIN;
            }
            else
            {
                switch (mMsg2820.baseItem.panelType)
                {
                    case 0:
                        return XBModuleDefine.DefineOperating.UI_MAIN;
                    case 2:
                        return 0;
                    case 3:
                        return XBModuleDefine.DefineOperating.UI_LIMIT_MAIN;
                    case 4:
                        return XBModuleDefine.DefineOperating.UI_MONTH_CARD;
                    case 5:
                        return XBModuleDefine.DefineOperating.UI_FRIEND_RECSLL;
                    // Unlisted panel types, such as 1, fall back to UI_LIMIT_MAIN, the same result
                    // as 3.
                    default:
                        return XBModuleDefine.DefineOperating.UI_LIMIT_MAIN;
                }
            }
        }
    }

    /// <summary>
    /// A new array is built on each read, holding the operating module id and its UI_FRIEND_RECSLL
    /// index.
    /// </summary>
    public override int[] BackBgUI { get { return new int[] { XBModuleDefine.DefineOperating.MODULE_ID, XBModuleDefine.DefineOperating.UI_FRIEND_RECSLL }; } }


    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // The row prefab is loaded once during assembly and tagged with the operating module id,
        // the same id each row puts in _moduleId before loading its reward-line prefab.
        RecallTARGETItem item = base.Module.LoadGameObject("RECALL_TARGET_ITEM").EnsureComponent<RecallTARGETItem>();
        item.SetModule(XBModuleDefine.DefineOperating.MODULE_ID);
        mContain.SetPrefab(item);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete(); 
        // mOperatingID must be set before any claim button is pressed, because OnClickGet copies
        // it into the request.
        mOperatingID = mMsg2820.baseItem.marketId;
        mContain.container.Clear();
        mContain.SetContents(mMsg2820.targetList.ToArray());
        mContain.container.Reposition();


        // Only market 3010 updates red point 79 here; other markets leave it as it is.
        if (mOperatingID == 3010)
        {
            //小红点逻辑
            int count = 0;
            // The loop stops at the first claimable target (recvStatus 1), so count ends as 0 or
            // 1. For statuses 2, 1, 0 it stops at the second entry with count 1, and the red point
            // is turned on.
            for (int i = 0; i < mContain.container.mContents.Count; ++i)
            {
                ProtoMarket.MarketTargetItem item = mContain.container.mContents[i] as ProtoMarket.MarketTargetItem;
                if (item.recvStatus == 1)
                {
                    count++;
                    break;
                }
            }

            if (count > 0)
            {
                RedPointSystem.GetInstance().OnRedPointNomrmalChange(79, true);
            }
            else
            {
                RedPointSystem.GetInstance().OnRedPointNomrmalChange(79, false);
            }
        }
    }

    /// <summary>
    /// Called with a 2821 claim response; a null param, or a response for another market id,
    /// changes nothing.
    /// </summary>
    public void RefreshGetted(object param)
    {
        if (param == null)
        {
            return;
        }
        ProtoMarket.C2821_MarketTargetReceiveRespMessage drMessage = param as ProtoMarket.C2821_MarketTargetReceiveRespMessage;
        if (mMsg2820.baseItem.marketId != drMessage.marketId)
        {
            return;
        }
        // First pass: the shown row whose target has the response's condId redraws its reward
        // lines, and only the first match is touched.
        for (int i = 0; i < mContain.container.Count; ++i)
        {
            RecallTARGETItem item = mContain.container.GetItem(i) as RecallTARGETItem;
            if (item.mTarget.condId == drMessage.targetItem.condId)
            {
                item.PlayGetted(drMessage.targetItem);
                break;
            }
        }

        // Second pass: the stored contents entry with the same condId takes the new recvStatus, so
        // a later SetContentImpl on that entry draws the claimed state instead of the old one.
        for (int i = 0; i < mContain.container.mContents.Count; ++i)
        {
            ProtoMarket.MarketTargetItem targetItem = mContain.container.mContents[i] as ProtoMarket.MarketTargetItem;
            if (targetItem.condId == drMessage.targetItem.condId)
            {
                targetItem.recvStatus = drMessage.targetItem.recvStatus;
                break;
            }
        }
    }
}

/// <summary>
/// One target row: description, progress text, a hint with the reward count, and a nested container
/// of reward lines whose buttons follow recvStatus.
/// </summary>
public class RecallTARGETItem : ASUIItemBase
{
    private ContainerWidget mContain;
    private UILabel mDesc;

    private UIButton mGetBtn;
    private UILabel mProgress;
    private UILabel mHint;
    public ProtoMarket.MarketTargetItem mTarget;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch(widget.widgetGo.name)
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
        mTarget = content as ProtoMarket.MarketTargetItem;
        mDesc.text = mTarget.condDesc;
        // Targets with a timesLimit show current and max times, and others show schedule progress;
        // for example, currentSchedule 3 and requireSchedule 5 give 3/5.
        if (mTarget.timesLimit == null)
        {
            mProgress.text = string.Format("{0}/{1}", mTarget.currentSchedule, mTarget.requireSchedule);
        }
        else
        {
            mProgress.text = string.Format("{0}/{1}",mTarget.timesLimit.currentTimes,mTarget.timesLimit.maxTimes);
        }

        _moduleId = XBModuleDefine.DefineOperating.MODULE_ID;
        RecallTargetSubItem item = base.OwnerModule.LoadGameObject("RECALL_TARGET_SUB_ITEM").EnsureComponent<RecallTargetSubItem>();
        item.SetModule(XBModuleDefine.DefineOperating.MODULE_ID);
        mContain.SetPrefab(item);
        int rewardCount = mTarget.rewardList.Count;
            mContain.SetContents(mTarget.rewardList.ToArray());
            mContain.container.Reposition();
            // The container's UITable is enabled and repositioned both now and on its next update,
            // so rows are laid out after the contents change.
            UITable table = mContain.widgetGo.GetComponent<UITable>();
            table.enabled = true;
            table.Reposition();
            table.repositionNow = true;
        // The hint uses format string 739 with the reward count only when there is more than one
        // reward: 3 rewards format it with 3, while 1 or 0 leave it empty.
        mHint.text = rewardCount > 1 ? string.Format(ManualLangCommon.GetString(739),rewardCount) : string.Empty;
        SetState();
    }
    
    //1可领取 2已领取 无法领取的不发进度
    public void SetState()
    {
        // Every line gets this target's condId, which OnClickGet sends and PlayGetted filters on.
        // recvStatus 0 shows the NOSPRITE sprite, 1 the claim button and 2 the claimed mark; any
        // other value leaves the line as it was.
        for (int i=0;i<mContain.container.Count;i++)
        {
            RecallTargetSubItem item = mContain.container.GetItem(i) as RecallTargetSubItem;
            item.mCondID = mTarget.condId;
            switch (mTarget.recvStatus)
            {
                case 0:
                    NGUITools.SetActive(item.mGetBtn.gameObject, false);
                    NGUITools.SetActive(item.mGetted.gameObject, false);
                    NGUITools.SetActive(item.mNoSprite.gameObject, true);
                    break;
                case 1:
                    NGUITools.SetActive(item.mGetBtn.gameObject, true);
                    NGUITools.SetActive(item.mGetted.gameObject, false);
                    NGUITools.SetActive(item.mNoSprite.gameObject, false);
                    break;
                case 2:
                    NGUITools.SetActive(item.mGetBtn.gameObject, false);
                    NGUITools.SetActive(item.mGetted.gameObject, true);
                    NGUITools.SetActive(item.mNoSprite.gameObject, false);
                    break;
            }
        }

    }

    /// <summary>
    /// Called by RecallAwardUI.RefreshGetted with the target from a 2821 response; a null param
    /// does nothing.
    /// </summary>
    public void PlayGetted(object param)
    {
        if (param == null)
        {
            return;
        }
        ProtoMarket.MarketTargetItem marketItem = param as ProtoMarket.MarketTargetItem;
        // The description comes from the response, while the progress text is rebuilt from mTarget
        // as set by SetContentImpl.
        mDesc.text = marketItem.condDesc;
        if (mTarget.timesLimit == null)
        {
            mProgress.text = string.Format("{0}/{1}", mTarget.currentSchedule, mTarget.requireSchedule);
        }
        else
        {
            mProgress.text = string.Format("{0}/{1}", mTarget.timesLimit.currentTimes, mTarget.timesLimit.maxTimes);
        }
        // Every reward line whose mCondID matches is updated. Red dot 79 is set on only when the
        // result leaves a line claimable (status 1).
        int canGetNum = 0;
        for (int i = 0; i < mContain.container.Count; ++i)
        {
            RecallTargetSubItem item = mContain.container.GetItem(i) as RecallTargetSubItem;
            if (item.mCondID != mTarget.condId)
            {
                continue;
            }
            switch (marketItem.recvStatus)
            {
                case 0:
                    NGUITools.SetActive(item.mGetBtn.gameObject, false);
                    NGUITools.SetActive(item.mGetted.gameObject, false);
                    NGUITools.SetActive(item.mNoSprite.gameObject, true);
                    break;
                case 1:
                    NGUITools.SetActive(item.mGetBtn.gameObject, true);
                    NGUITools.SetActive(item.mGetted.gameObject, false);
                    NGUITools.SetActive(item.mNoSprite.gameObject, false);
                    ++canGetNum;
                    break;
                case 2:
                    NGUITools.SetActive(item.mGetBtn.gameObject, false);
                    NGUITools.SetActive(item.mGetted.gameObject, true);
                    NGUITools.SetActive(item.mNoSprite.gameObject, false);
                    break;
            }
        }

        if (canGetNum > 0)
        {
            RedPointSystem.GetInstance().OnRedPointNomrmalChange(79, true);
        }
        else
        {
            RedPointSystem.GetInstance().OnRedPointNomrmalChange(79, false);
        }
    }


    /// <summary>
    /// Claims the first reward line as if its button were pressed. An empty or missing container
    /// does nothing, and any exception is logged with Debug.LogError instead of being thrown.
    /// </summary>
    public void GuideActionGet()
    {
        try
        {
            if(mContain!=null && mContain.container.Count>0)
            {
                RecallTargetSubItem item = mContain.container.GetItem(0) as RecallTargetSubItem;
                item.OnClickGet();
            }
        }
        catch(Exception ex)
        {
            Debug.LogError(ex.ToString());
        }
        
        
    }
}

/// <summary>
/// One reward line of a target: a grid of goods cells built from a single TokenAndGoodsItem, plus
/// the claim button and the two state sprites that RecallTARGETItem toggles.
/// </summary>
public class RecallTargetSubItem : ASUIItemBase
{
    private ContainerWidget mContain;
    public UIButton mGetBtn;
    public UISprite mGetBtnSpr;
    public UISprite mGetted;
    public UISprite mNoSprite;
    /// <summary>
    /// Condition id of the owning target, written by RecallTARGETItem.SetState and sent with the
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
        OperatingGoods goods = base.OwnerModule.LoadGameObject("GOODS_ITEM").EnsureComponent<OperatingGoods>();
        mContain.SetPrefab(goods);

        ProtoGoodsCommon.TokenAndGoodsItem tkItem = content as ProtoGoodsCommon.TokenAndGoodsItem;
        List<ItemCell> cells = CommonTools.GetItemCell(tkItem, true);
        // The grid is cleared first; when GetItemCell returns null, the grid stays empty but is
        // still repositioned.
        mContain.container.Clear ();
        if(cells != null)
        {
            mContain.SetContents(cells.ToArray());
        }
        mContain.container.Reposition();
        UIGrid _grid = mContain.widgetGo.GetComponent<UIGrid>();
        _grid.enabled = true;
        _grid.Reposition();
        _grid.repositionNow = true;
    }
    public void OnClickGet()
    {
        ProtoMarket.C2821_MarketTargetReceiveReqMessage msg = new ProtoMarket.C2821_MarketTargetReceiveReqMessage();
        // The market id is read from the open RecallAwardUI at index 71, so that screen must be
        // open when the button is pressed.
        msg.marketId = (OwnerModule.GetOpennedUi(71) as RecallAwardUI).mOperatingID;
        msg.condId = mCondID;
        msg.rewardIndex = id;
        Notification note = GameServerHelper.GetInstance().GetMessage(2821);
        note.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(note);
    }
}
