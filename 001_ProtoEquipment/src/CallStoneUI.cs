/*
 * Drives the recall reward screen from a C2895 detail response passed to OnStart. It fills up to
 * three showcase reward slots, a list of condition rows built from CallStoneTemplate, a progress
 * bar with its own reward, and the time text. ManualAssembleUI sets the row prefab, and OnStart
 * subscribes to the list's item events, which OnStop removes. Claims go out as request 2896 for a
 * condition and 2897 for progress, both keyed by the stored market id. UpdateConditionState and
 * UpdateProgressAwardState take the matching responses, ignore any for another market, and patch
 * the stored message and the visible widgets.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoCommon;
using ProtoMarket;
using Albenor.Commons.Network;

public class CallStoneUI : ASteinUIBase
{
    ContainerWidget mContain;
    private UIProgressBar mProgress;
    UILabel mProgressLabel;

    GameObject mProgressGoods;
    GameObject mProgressAwardPoint;

    GameObject mAward1;
    GameObject mAward2;
    GameObject mAward3;

    UILabel mTimeLabel;
    /// <summary>
    /// Kept from OnStart. Later responses change its fields in place, so the stored state and the
    /// widgets stay in step.
    /// </summary>
    C2895_CallDetailRespMessage mMsg2895;
    ItemCell mProgressCell;

    #region base function
    public override string DefaultLayer { get { return "main"; } }
    public override string Displayer { get { return "Main"; } }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Contain":
                mContain = widget as ContainerWidget;
                break;
            case "Progress":
                mProgress = widget.widgetGo.GetComponent<UIProgressBar>();
                break;
            case "ProgressLabel":
                mProgressLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "ProgressGoods":
                mProgressGoods = widget.widgetGo;
                break;
            case "GetBtn":
                // The GetBtn widget itself is not stored, only its child named Sprite, which
                // RefreshProgressAward shows while the progress reward is claimable (state 1).
                mProgressAwardPoint = widget.widgetGo.transform.Find("Sprite").gameObject;
                break;
            case "Award1":
                mAward1 = widget.widgetGo;
                break;
            case "Award2":
                mAward2 = widget.widgetGo;
                break;
            case "Award3":
                mAward3 = widget.widgetGo;
                break;
            case "Time":
                mTimeLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // The row prefab is set here so the container already has it when OnStart fills in the
        // condition items.
        CallStoneTemplate temp = Module.LoadGameObject("CallStoneTemplate").EnsureComponent<CallStoneTemplate>();
        mContain.SetPrefab(temp);
    }

    public override void OnOpenBegin() 
    {

    }

    public override void OnStart(object param = null) 
    {
        
        // Every refresh below and every later response handler reads mMsg2895, so it is stored
        // before anything else.
        mMsg2895 = param as C2895_CallDetailRespMessage;
        RefreshShowAward();

        mContain.SetContents(mMsg2895.condItems.ToArray());
        mContain.container.Reposition();
        // Added on each start and removed in OnStop; two starts without a stop in between would
        // add the handler twice.
        mContain.container.OnItemEvent += ContainerItemEvent;
        RefreshProgressAward();
        mTimeLabel.text = mMsg2895.baseItem.times;
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param = null) 
    {
        mContain.container.OnItemEvent -= ContainerItemEvent;
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    /// <summary>
    /// The two invite handlers differ only in the string passed to the friend UI. After opening it,
    /// each calls operating module 60 and then 20, and then closes operating UIs 1 and 60, in that
    /// order.
    /// </summary>
    public void OnClickInvite()
    {
        var vModuleMgr = SteinModuleManager.GetInstance();
        vModuleMgr.OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN, "sdkfriendNew");
        //进入活动界面
        vModuleMgr.CallModule(XBModuleDefine.DefineOperating.MODULE_ID, 60);
        //进入召回有礼界面
        vModuleMgr.CallModule(XBModuleDefine.DefineOperating.MODULE_ID, 20);
        //关闭活动界面
        vModuleMgr.CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 1);
        vModuleMgr.CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 60);
    }

    public void OnClickCallBack()
    {
        var vModuleMgr = SteinModuleManager.GetInstance();
        vModuleMgr.OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MAIN, "sdkFriend");
        //进入活动界面
        vModuleMgr.CallModule(XBModuleDefine.DefineOperating.MODULE_ID, 60);
        //进入召回有礼界面
        vModuleMgr.CallModule(XBModuleDefine.DefineOperating.MODULE_ID, 20);
        //关闭活动界面
        vModuleMgr.CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 1);
        vModuleMgr.CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 60);
    }

    public void OnClickProgressAward()
    {
        // mProgressCell is set only by RefreshProgressAward, and only when the progress reward
        // yields at least one item.
        TipsUtils.OpenTips(TipsSource.None, mProgressCell);
    }

    public void OnClickProgressAwardGet()
    {
        C2897_CallProgressRewardReqMessage msg = new C2897_CallProgressRewardReqMessage();
        msg.marketId = mMsg2895.baseItem.marketId;

        Notification n = GameServerHelper.GetInstance().GetMessage(2897);
        n.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(n);
    }

    /// <summary>
    /// With no progress item it returns at once, leaving the bar, labels and goods slot as they
    /// were.
    /// </summary>
    private void RefreshProgressAward()
    {
        if (mMsg2895.progressItem == null)
            return;

        // Multiplying by 1.0f forces float division, so 3 of 10 gives 0.3 where integer division
        // would give 0.
        mProgress.value = mMsg2895.progressItem.curProgress * 1.0f / mMsg2895.progressItem.goalProgress;
        mProgressLabel.text = string.Format("{0}/{1}", mMsg2895.progressItem.curProgress, mMsg2895.progressItem.goalProgress);

        mProgressAwardPoint.SetActive(mMsg2895.progressItem.rewardState == 1);

        List<ItemCell> items = CommonTools.GetItemCell(mMsg2895.progressItem.reward);
        // With no reward items the goods slot is hidden and its got marker is left untouched.
        if (items == null || items.Count <= 0)
        {
            mProgressGoods.SetActive(false);
            return;
        }
        mProgressCell = items[0];
        RefreshGoods(mProgressGoods, mProgressCell);
        // The got marker sits under the goods slot and shows once the progress reward is claimed
        // (state 2).
        GameObject Got = mProgressGoods.transform.Find("Got").gameObject;
        Got.SetActive(mMsg2895.progressItem.rewardState == 2);
    }

    public void UpdateProgressAwardState(object param)
    {
        if (param == null)
            return;

        C2897_CallProgressRewardRespMessage msg = param as C2897_CallProgressRewardRespMessage;

        // Responses for another market are ignored, so the open screen reacts only to its own
        // market id.
        if (mMsg2895.baseItem.marketId != msg.marketId)
            return;

        // The whole progress item is replaced by the server's copy and then redrawn.
        mMsg2895.progressItem = msg.progressItem;
        RefreshProgressAward();
    }


    public void OnClickAward1()
    {
        // Award buttons map to showRewards by position: Award1 to index 0, Award2 to 1 and Award3
        // to 2.
        ItemCell cell = CommonTools.GetItemCellForLite(mMsg2895.showRewards[0].goods);
        TipsUtils.OpenTips(TipsSource.None, cell);
    }

    public void OnClickAward2()
    {
        ItemCell cell = CommonTools.GetItemCellForLite(mMsg2895.showRewards[1].goods);
        TipsUtils.OpenTips(TipsSource.None, cell);
    }


    public void OnClickAward3()
    {
        ItemCell cell = CommonTools.GetItemCellForLite(mMsg2895.showRewards[2].goods);
        TipsUtils.OpenTips(TipsSource.None, cell);
    }
    
    /// <summary>
    /// All three slots are hidden first, and then only the first three rewards are shown; entries
    /// past index 2 match no case. A null or empty list returns before the hiding step, so the
    /// slots keep their prefab state.
    /// </summary>
    private void RefreshShowAward()
    {
        if (mMsg2895.showRewards == null || mMsg2895.showRewards.Count <= 0)
            return;

        mAward1.SetActive(false);
        mAward2.SetActive(false);
        mAward3.SetActive(false);

        for (int i = 0; i < mMsg2895.showRewards.Count; i++)
        {
            switch (i)
            {
                case 0:
                    RefreshShowAward(mAward1,mMsg2895.showRewards[i]);
                    break;
                case 1:
                    RefreshShowAward(mAward2, mMsg2895.showRewards[i]);
                    break;
                case 2:
                    RefreshShowAward(mAward3, mMsg2895.showRewards[i]);
                    break;

            }
        }
    }

    private void RefreshShowAward(GameObject obj,CallShowRewardItem data)
    {
        if (obj == null || data == null)
            return;

        obj.SetActive(true);

        GameObject flag0 = obj.transform.Find("Flag0").gameObject;
        GameObject flag1 = obj.transform.Find("Flag1").gameObject;
        GameObject goods = obj.transform.Find("Goods").gameObject;
        UILabel titleName = obj.transform.Find("Name").GetComponent<UILabel>();

        // prop 0 and prop 1 each light one flag; any other value leaves both flags off.
        flag0.SetActive(data.prop == 0);
        flag1.SetActive(data.prop == 1);

        ItemCell cell = CommonTools.GetItemCellForLite(data.goods);
        RefreshGoods(goods, cell);
        titleName.text = cell.data.name;
    }

    /// <summary>
    /// Finds its parts by fixed child names (Icon, Count, Quality, Level, Effect, Chip), so the
    /// slot must contain each of them. Name is optional and is checked before use.
    /// </summary>
    private void RefreshGoods(GameObject obj,ItemCell cell)
    {
        if (obj == null || cell == null)
            return;

        obj.SetActive(true);
        UIIcon Icon = obj.transform.Find("Icon").GetComponent<UIIcon>();
        Icon.IconID = cell.data.imageId;
        UILabel Count = obj.transform.Find("Count").GetComponent<UILabel>();
        Count.text = CommonTools.GetChineseAmount(cell.count);
        UISprite Quality = obj.transform.Find("Quality").GetComponent<UISprite>();
        CommonTools.SetQuality(Quality, cell.data.qualityType);
        UILabel Level = obj.transform.Find("Level").GetComponent<UILabel>();
        CommonTools.SetGoodsLevel(Level, cell);
        GameObject Effect = obj.transform.Find("Effect").gameObject;
        CommonTools.SetGoodsEffect(Effect, cell.data.effectId);
        //碎片
        UISprite Chip = obj.transform.Find("Chip").GetComponent<UISprite>();
        CommonTools.SetChipFlag(Chip, cell);

        if (obj.transform.Find("Name") == null)
            return;
        UILabel Name = obj.transform.Find("Name").GetComponent<UILabel>();
        Name.text = cell.data.name;
    }

    public void ContainerItemEvent(int eventOp, ASUIItemBase item)
    {
        C2896_CallCondRewardReqMessage msg = new C2896_CallCondRewardReqMessage();
        msg.marketId = mMsg2895.baseItem.marketId;
        msg.condId = eventOp;
        Notification n = GameServerHelper.GetInstance().GetMessage(2896);
        n.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(n);
    }

    public void UpdateConditionState(object param)
    {
        if (param == null)
            return;

        C2896_CallCondRewardRespMessage msg = param as C2896_CallCondRewardRespMessage;

        if (mMsg2895.baseItem.marketId != msg.marketId)
            return;

        // Marks the row with the matching condition id as claimed (state 2) in the stored message
        // and updates that row's buttons. The container index equals the list index because
        // OnStart filled the rows from condItems in order.
        for (int i = 0; i < mMsg2895.condItems.Count; i++)
        {
            if (mMsg2895.condItems[i].condId != msg.condId)
                continue;

            mMsg2895.condItems[i].rewardState = 2;
            CallStoneTemplate temp = (mContain.container.GetItem(i) as CallStoneTemplate);
            temp.SetBtn(2);
            // Stops at the first match, so each response changes at most one row.
            break;
        }
    }
    #endregion
}
