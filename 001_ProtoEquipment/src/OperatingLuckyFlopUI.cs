/*
 * Runs a card-flop activity from a 2885 detail response: a reward pool list, three picked goods at
 * the bottom and a grid of cards on the right. Buying once or all sends a 2887 prepare request and
 * disables the buttons; a successful response plays a highlight animation over ItemList, then
 * after one second a 2888 done request is sent, and its response updates prices and re-enables the
 * buttons. Refreshing sends 2886 and its response redraws prices, the bottom picks and the cards.
 * Free counts in each response decide whether buttons show a free label or a price.
 */
using System;
using System.Collections.Generic;

using Albenor.Commons.Network;

using ProtoMarket;
using ProtoLogin;
using UnityEngine;

using System.Linq;

/// <summary>
/// 翻牌界面
/// </summary>
public class OperatingLuckyFlopUI : ASteinUIBase
{
    private ContainerWidget mFrontContain;
    private ContainerWidget mBottomContain;
    private ContainerWidget mContain;
    private GameObject mRefreshBtn;
    private GameObject mBuyOnceBtn;
    private GameObject mBuyAllBtn;
    private UILabel mTime;
    private UILabel mDesc;

    private UIIcon mOnceBtnIcon;
    private UIIcon mAllBtnIcon;

    private Transform RefreshBtnLabel;
    private Transform OnceBtnLabel;
    private Transform AllBtnLabel;

    private GameObject RefreshBtnFree;
    private GameObject OnceBtnFree;

    /// <summary>
    /// True while PlayTreasureAnimation runs; prepare responses that arrive meanwhile are dropped.
    /// </summary>
    private bool isAni = false;
    /// <summary>
    /// Coroutine handle of the current animation, stopped when a new prepare response arrives.
    /// </summary>
    private Task task;

    /// <summary>
    /// Public card list read by position in PlayTreasureAnimation; it is only cleared in this
    /// class, so it must hold the card items in display order before a flop response arrives.
    /// </summary>
    public List<OperatingLuckyFlopItem> ItemList = new List<OperatingLuckyFlopItem>();

    private C2885_FlopDetailRespMessage mMsg2885;
    private C2887_FlopPrepareRespMessage mMsg2887;


    /// <summary>
    /// Same panelType mapping as the other operating panels: 0 or missing data gives UI_MAIN, 2
    /// gives 0, 3, 4 and 5 give their own UIs, anything else gives UI_LIMIT_MAIN.
    /// </summary>
    public int ParentUIIndex
    {
        get
        {
            if (mMsg2885 == null || mMsg2885.baseItem == null)
                return XBModuleDefine.DefineOperating.UI_MAIN;
            switch (mMsg2885.baseItem.panelType)
            {
                case 0: return XBModuleDefine.DefineOperating.UI_MAIN;
                case 2: return 0;
                case 3: return XBModuleDefine.DefineOperating.UI_LIMIT_MAIN;
                case 4: return XBModuleDefine.DefineOperating.UI_MONTH_CARD;
                case 5: return XBModuleDefine.DefineOperating.UI_FRIEND_RECSLL;
            }
            return XBModuleDefine.DefineOperating.UI_LIMIT_MAIN;
        }
    }

    public override int[] BackBgUI
    {
        get { return new int[] { XBModuleDefine.DefineOperating.MODULE_ID, ParentUIIndex }; }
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
        get { return "Main"; }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "FrontContain":
                mFrontContain = widget as ContainerWidget;
                break;
            case "Time":
                mTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "BottomContain":
                mBottomContain = widget as ContainerWidget;
                break;
            case "RefreshBtn":
                mRefreshBtn = widget.widgetGo;
                // Click handlers are bound as the buttons are assembled, replacing any earlier
                // onClick delegate.
                UIEventListener.Get(mRefreshBtn).onClick = ClickRefreeBtn;
                break;
            case "BuyOnceBtn":
                mBuyOnceBtn = widget.widgetGo;
                UIEventListener.Get(mBuyOnceBtn).onClick = ClickBuyOnceBtn;
                break;
            case "BuyAllBtn":
                mBuyAllBtn = widget.widgetGo;
                UIEventListener.Get(mBuyAllBtn).onClick = ClickBuyAllBtn;
                break;
            case "RightContain":
                mContain = widget as ContainerWidget;
                break;
            case "Desc":
                mDesc = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "OnceBtnIcon":
                mOnceBtnIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "AllBtnIcon":
                mAllBtnIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
        }
    }

    /// <summary>
    /// Installs the prefabs for the three containers; this has to happen before OnOpenComplete sets
    /// their contents.
    /// </summary>
    public override void OnOpenBegin()
    {
        //显示奖池列表
        LimitActivityGoods front = SteinGeneralUtils.EnsureComponent<LimitActivityGoods>(Module.LoadGameObject("LIMIT_GOODS_ITEM"));
        mFrontContain.SetPrefab(front);

        //底部选择列表
        LuckyFlopGoods bottom = SteinGeneralUtils.EnsureComponent<LuckyFlopGoods>(Module.LoadGameObject("LUCKY_FLOP_ITEM"));
        mBottomContain.SetPrefab(bottom);

        OperatingLuckyFlopItem item = SteinGeneralUtils.EnsureComponent<OperatingLuckyFlopItem>(Module.LoadGameObject("CardGOODS"));
        mContain.SetPrefab(item);
    }

    public override void OnStart(object param = null)
    {
        mMsg2885 = param as C2885_FlopDetailRespMessage;
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // SetOption looks up the button child labels, so it must run before the callbacks use
        // those fields.
        SetOption();
        mTime.text = mMsg2885.baseItem.times;
        //显示奖池列表
        List<ItemCell> listA = CommonTools.GetItemCell(mMsg2885.showReward);
        mFrontContain.SetContents(listA.ToArray());
        mFrontContain.container.Reposition();
        //底部选择列表
        SelectThreeGoods(mMsg2885.poolFlopGoods);
        //显示右边翻牌列表
        ItemList.Clear();
        mContain.SetContents(mMsg2885.poolFlopGoods.ToArray());
        mContain.container.Reposition();
    }

    /// <summary>
    /// Needs at least three goods, since three indexes are drawn from the list.
    /// </summary>
    private void SelectThreeGoods(List<FlopGoodsItem> msg)
    {
        //底部选择列表 从道具中抽出来3个
        List<FlopGoodsItem> listB = new List<FlopGoodsItem>();
        // Returns three indexes into msg; see GetRandomSequence for how the last slot is chosen.
        int[] indexs = GetRandomSequence(msg, msg.Count, 3);
        for (int i = 0; i < indexs.Length; i++)
        {
            listB.Add(msg[indexs[i]]);
        }
        mBottomContain.SetContents(listB.ToArray());
        mBottomContain.container.Reposition();
    }

    ///total 总数
    ///返回整型数组，奖池标记为1的道具放在最后一位，其余随机抽取
    private int[] GetRandomSequence(List<FlopGoodsItem> msg, int total,int Num)
    {
        // source holds candidate indexes; each pick moves the last unused one into the picked slot
        // and shrinks the range, so no index is picked twice.
        int[] source = new int[total];
        int[] result = new int[Num];
        for (int i = 0; i < total; i++)
        {
            source[i] = i;
        }
        int totalNum = total - 1; //最后一个可用的下标
        for (int k = 0; k < total; k++)
        {
            //奖池标记为1的道具固定放在最后一位
            if (msg[k].pool == 1)
            {
                // result[2] is written directly, so Num must be at least 3. With no item of pool 1
                // it stays 0.
                result[2] = source[k];
                source[k] = source[totalNum];
                totalNum--;
            }
        }
        // Fills the first Num-1 slots at random from indexes 0..totalNum; Random.Range with int
        // bounds excludes the upper bound, hence totalNum + 1. Example with 5 goods and the pool
        // item at 4: totalNum becomes 3, picking 1 gives result[0]=1 and moves 3 into slot 1, then
        // range 0..2 picking 1 gives result[1]=3, so the result is [1,3,4].
        for (int i = 0; i < Num - 1; i++)
        {
            int memberIndex = UnityEngine.Random.Range(0, totalNum + 1);
            result[i] = source[memberIndex];
            source[memberIndex] = source[totalNum];
            totalNum--;
        }
        return result;
    }

    private void ClickRefreeBtn(object obj)
    {
        //请求刷新
        C2886_FlopResetReqMessage req = new C2886_FlopResetReqMessage();
        req.marketId = mMsg2885.baseItem.marketId;
        Notification msg = GameServerHelper.GetInstance().GetMessage(2886);
        msg.SetData(req);
        GameServerHelper.GetInstance().SendMessage(msg);
        // Refresh keeps the buttons enabled; only the buy requests lock them.
        UpdateBtnCollider(true);
    }

    private void ClickBuyOnceBtn(object obj)
    {
        C2887_FlopPrepareReqMessage req = new C2887_FlopPrepareReqMessage();
        req.marketId = mMsg2885.baseItem.marketId;
        req.opType = FlopOpType.SINGLE;
        Notification msg = GameServerHelper.GetInstance().GetMessage(2887);
        msg.SetData(req);
        GameServerHelper.GetInstance().SendMessage(msg);
        // Buttons stay disabled until DoneInfoCallback, or until PrepareInfoCallback reports
        // failure.
        UpdateBtnCollider(false);
    }

    private void ClickBuyAllBtn(object obj)
    {
        C2887_FlopPrepareReqMessage req = new C2887_FlopPrepareReqMessage();
        req.marketId = mMsg2885.baseItem.marketId;
        req.opType = FlopOpType.ALL;
        Notification msg = GameServerHelper.GetInstance().GetMessage(2887);
        msg.SetData(req);
        GameServerHelper.GetInstance().SendMessage(msg);
        UpdateBtnCollider(false);
    }

    /// <summary>
    /// Enables or disables the box colliders of all three buttons together, so no further click can
    /// start another request.
    /// </summary>
    private void UpdateBtnCollider(bool bo)
    {
        mBuyOnceBtn.GetComponent<BoxCollider>().enabled = bo;
        mBuyAllBtn.GetComponent<BoxCollider>().enabled = bo;
        mRefreshBtn.GetComponent<BoxCollider>().enabled = bo;
    }

    private void SetOption()
    {
        RefreshBtnLabel = mRefreshBtn.transform.Find("Label");
        OnceBtnLabel = mBuyOnceBtn.transform.Find("Label");
        AllBtnLabel = mBuyAllBtn.transform.Find("Label");
        RefreshBtnFree = mRefreshBtn.transform.Find("FreeLabel").gameObject;
        OnceBtnFree = mBuyOnceBtn.transform.Find("FreeLabel").gameObject;

        // A positive remaining free count shows the free label in place of the price label.
        NGUITools.SetActive(RefreshBtnFree, mMsg2885.laveFreeResetTimes > 0 ? true : false);
        NGUITools.SetActive(RefreshBtnLabel.gameObject, mMsg2885.laveFreeResetTimes > 0 ? false : true);
        RefreshBtnLabel.GetComponent<UILabel>().text = mMsg2885.resetGold.ToString();
        NGUITools.SetActive(OnceBtnFree, mMsg2885.laveFreeFlopTimes > 0 ? true : false);
        NGUITools.SetActive(OnceBtnLabel.gameObject, mMsg2885.laveFreeFlopTimes > 0 ? false : true);
        
        // Both buy buttons use the same token icon for the flop currency.
        mAllBtnIcon.IconID = mOnceBtnIcon.IconID = CommonTools.GetTokenTypeIcon(mMsg2885.flopTokenType);
        OnceBtnLabel.GetComponent<UILabel>().text = mMsg2885.flopOneCost.ToString();
        AllBtnLabel.GetComponent<UILabel>().text = mMsg2885.flopAllCost.ToString();
    }


    public void RefreeInfoCallback(object param)
    {
        C2886_FlopResetRespMessage msg = param as C2886_FlopResetRespMessage;
        // Result 1 is treated as success; otherwise the server info text is shown for three
        // seconds.
        if (msg.result == 1)
        {
            NGUITools.SetActive(RefreshBtnFree, msg.laveFreeResetTimes > 0 ? true : false);
            NGUITools.SetActive(RefreshBtnLabel.gameObject, msg.laveFreeResetTimes > 0 ? false : true);
            RefreshBtnLabel.GetComponent<UILabel>().text = msg.resetGold.ToString();
            NGUITools.SetActive(OnceBtnFree, msg.laveFreeFlopTimes > 0 ? true : false);
            NGUITools.SetActive(OnceBtnLabel.gameObject, msg.laveFreeFlopTimes > 0 ? false : true);
            mAllBtnIcon.IconID = mOnceBtnIcon.IconID = CommonTools.GetTokenTypeIcon(msg.flopTokenType);
            OnceBtnLabel.GetComponent<UILabel>().text = msg.flopOneCost.ToString();
            AllBtnLabel.GetComponent<UILabel>().text = msg.flopAllCost.ToString();
            SelectThreeGoods(msg.poolFlopGoods);
            
            ItemList.Clear();
            mContain.SetContents(msg.poolFlopGoods.ToArray());
            mContain.container.Reposition();
        }
        else
        {
            AlertHelper.Text(msg.info, 3f);
        }
    }

    public void PrepareInfoCallback(object param)
    {
        if (isAni)
            return;

        // Stops any earlier animation coroutine before starting a new one.
        if (task!=null)
        {
            task.Stop();
            task = null;
        }

        mMsg2887 = param as C2887_FlopPrepareRespMessage;
        if (mMsg2887.result == 1)
        {
            // No reward callback is passed; OnLuckyAnimnationFinish sends the done request when
            // the animation ends.
            task = new Task(PlayTreasureAnimation(mMsg2887.selectIndexs, null, OnLuckyAnimnationFinish));
        }
        else
        {
            AlertHelper.Text(mMsg2887.info, 3f);
            // On failure the buttons are re-enabled here, as no done response will follow.
            UpdateBtnCollider(true);
        }
    }

    public void DoneInfoCallback(object param)
    {
        C2888_FlopDoneRespMessage msg = param as C2888_FlopDoneRespMessage;
        if (msg.result == 1)
        {
            NGUITools.SetActive(RefreshBtnFree, msg.laveFreeResetTimes > 0 ? true : false);
            NGUITools.SetActive(RefreshBtnLabel.gameObject, msg.laveFreeResetTimes > 0 ? false : true);
            NGUITools.SetActive(OnceBtnFree, msg.laveFreeFlopTimes > 0 ? true : false);
            NGUITools.SetActive(OnceBtnLabel.gameObject, msg.laveFreeFlopTimes > 0 ? false : true);
            mAllBtnIcon.IconID = mOnceBtnIcon.IconID = CommonTools.GetTokenTypeIcon(msg.flopCostTokenType);
            OnceBtnLabel.GetComponent<UILabel>().text = msg.flopOneCost.ToString();
            AllBtnLabel.GetComponent<UILabel>().text = msg.flopAllCost.ToString();
        }
        else
        {
            AlertHelper.Text(msg.info, 3f);
        }
        // Buttons are re-enabled on success and failure alike, ending the lock set by the buy
        // clicks.
        UpdateBtnCollider(true);
    }

    private void OnLuckyAnimnationFinish()
    {
        //通知engine端完成翻牌动作
        //需要yield一个时间
        Task task = new Task(YiedRequestLuckyDone());
    }

    /// <summary>
    /// Waits one second after the animation before sending the done request.
    /// </summary>
    IEnumerator<WaitForSeconds> YiedRequestLuckyDone()
    {
        yield return new WaitForSeconds(1f);

        C2888_FlopDoneReqMessage req = new C2888_FlopDoneReqMessage();
        req.marketId = mMsg2885.baseItem.marketId;
        Notification msg = GameServerHelper.GetInstance().GetMessage(2888);
        msg.SetData(req);
        GameServerHelper.GetInstance().SendMessage(msg);

    }

    /// <summary>
    /// list:选中格子的下标
    /// rewardCallback:播放到翻牌动画时要弹出奖励墙的接口
    /// fnishCallback:动画结束时调用的接口
    /// </summary>
    IEnumerator<WaitForSeconds> PlayTreasureAnimation(List<int> list, Action<OperatingLuckyFlopItem> rewardCallback, Action fnishCallback)
    {
        if (isAni)
            yield break;
        isAni = true;
        //从小到大排序
        list.Sort((int t1, int t2) =>
        {
            if (t1 > t2)
            {
                return 1;
            }
            else if (t1 < t2)
            {
                return -1;
            }
            return 0;
        });
        int lastIndex = 0;
        int totalIndex = 0;
        for (int i = 0; i < list.Count; i++)
        {
            //先转3圈
            if (i == 0)
            {
                int _curIndex = 0;
                for (int j = 0; j < ItemList.Count * 3; j++)
                {
                    ItemList[_curIndex].SelectStage();
                    yield return new WaitForSeconds(0.05f);
                    _curIndex = _curIndex + 1;
                    if (_curIndex >= ItemList.Count)
                        _curIndex = 0;
                }
            }
            // Target position is the item's index plus one, and selectIndex is the number of cards
            // to step from the last stop. With 8 cards whose index matches their position and
            // selections [2,5]: first steps 3 cards ending on card 2, then 3 more ending on card
            // 5.
            int curIndex = ItemList[list[i]].index + 1;
            int selectIndex = curIndex - lastIndex;
            // Pauses during the walk happen only for a single selection; with several selections
            // all steps after the laps happen in the same frame.
            bool isSingle = list.Count == 1;
            float selectTime = 0.02f;
            float rewardTime = 1f;
            for (int j = 0; j < selectIndex; j++)
            {
                var item = ItemList[totalIndex];
                if (j == selectIndex - 1)
                {
                    // The last card of each walk gets the reward stage; the earlier ones only
                    // flash.
                    item.RewardStage(2f);
                    if (rewardCallback != null)
                        rewardCallback(item);
                    if (isSingle)
                        yield return new WaitForSeconds(rewardTime);
                }
                else
                {
                    item.SelectStage();
                    if (isSingle)
                        yield return new WaitForSeconds(selectTime);
                }

                //控制遍历索引
                totalIndex = totalIndex + 1;
                // totalIndex wraps to 0 after the last card.
                if (totalIndex > ItemList.Count - 1)
                {
                    totalIndex = 0;
                }
            }
            lastIndex = curIndex;
        }

        // isAni is cleared after the finish callback has been invoked.
        if (fnishCallback != null)
            fnishCallback();
        isAni = false;
    }

    /// <summary>
    /// Asks the server for the activity's rule text for this market id.
    /// </summary>
    public void ClickRuleBtn()
    {
        C2813_MarketIntroduceReqMessage req = new C2813_MarketIntroduceReqMessage();
        req.marketId = mMsg2885.baseItem.marketId;
        Notification msg = GameServerHelper.GetInstance().GetMessage(2813);
        msg.SetData(req);
        GameServerHelper.GetInstance().SendMessage(msg);
    }
}
