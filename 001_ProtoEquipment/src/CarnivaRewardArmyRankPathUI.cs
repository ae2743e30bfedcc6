/*
 * Shows a rank-title path screen for a carnival reward market and keeps its claim state in step
 * with server replies. OnStart takes the title list (message 2869), rebuilds one zigzag item per
 * title and focuses the open one. The detail widgets stay hidden until RefreshItemDetail supplies
 * message 2870. That call fills the path list, the progress bar and the total reward, and wires
 * the claim button to send request 2855. RefreshReach and RefreshReachTotal apply the 2854 and
 * 2855 replies by editing the cached 2870 data in place, then redrawing the button and the
 * matching title's red dot.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoMarket;
using System.Linq;
using Albenor.Commons.Network;
public class CarnivaRewardArmyRankPathUI : ASteinUIBase
{
    private WrapContainerWidget mPathItemContainer;
    private UIProgressBar mProgress;
    private UILabel mProgressLabel;
    private UISprite mRewardGoodsBg;
    private UIIcon mRewardGoodsIcon;
    private UILabel mRewardGoodsNum;
    private UILabel mRewardGoodsLevel;
    private UITexture mRewardGoodsEffect;
    private UISprite mRewardGoodsChip;
    private GameObject mRewardGoodsGot;
    private UILabel mFinishStep;
    private GameObject mGetBtn;
    private UILabel mLeftTime;
    private GameObject mItemContainer;
    private UIScrollView mItemScrollView;
    /// <summary>
    /// Title list passed to OnStart; its baseItem.marketId is sent with the total-reward claim.
    /// </summary>
    public C2869_ReachLevelRespMessage m2869Msg;
    /// <summary>
    /// Detail of the selected title, or null until RefreshItemDetail runs; the refresh handlers
    /// change its counts and states directly rather than waiting for a new message.
    /// </summary>
    public C2870_ReachLevelDetailRespMessage m2870Msg;
    /// <summary>
    /// Prefab instance kept only as a source for cloning the title items in OnStart.
    /// </summary>
    private CarnivalRewardArmyRankItem mItemTemplate;
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public override int[] BackBgUI
    {
        get
        {
            return new int[] { 62, 3 };
        }
    }

    /// <summary>
    /// Caches child widgets by their GameObject name, so renaming a node in the prefab leaves its
    /// field null.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Contain":
                mPathItemContainer = widget as WrapContainerWidget;
                break;
            case "Progress":
                mProgress = widget.widgetGo.GetComponent<UIProgressBar>();
                mProgressLabel = widget.widgetGo.transform.Find("ProgressLabel").GetComponent<UILabel>();
                break;
            case "RewardGoods":
                mRewardGoodsBg = widget.widgetGo.GetComponent<UISprite>();
                mRewardGoodsIcon = mRewardGoodsBg.transform.Find("icon").GetComponent<UIIcon>();
                mRewardGoodsEffect = mRewardGoodsBg.transform.Find("EFFECT").GetComponent<UITexture>();
                mRewardGoodsLevel = mRewardGoodsBg.transform.Find("LEVEL").GetComponent<UILabel>();
                mRewardGoodsNum = mRewardGoodsBg.transform.Find("num").GetComponent<UILabel>();
                mRewardGoodsChip = mRewardGoodsBg.transform.Find("Chip").GetComponent<UISprite>();
                mRewardGoodsGot = mRewardGoodsBg.transform.Find("Got").gameObject;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickGoodsReward;
                break;
            case "FinishStep":
                mFinishStep = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Get_Btn":
                mGetBtn = widget.widgetGo;
                // Raises the button's inner sprite to depth 20; RefreshItemDetail and the refresh
                // handlers show this sprite only while the total reward can be claimed.
                mGetBtn.transform.Find("Sprite").GetComponent<UISprite>().depth = 20;
                break;
            case "LeftTime":
                mLeftTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RankScroll":
                mItemScrollView = widget.widgetGo.GetComponent<UIScrollView>();
                break;
            case "RankContain":
                mItemContainer = widget.widgetGo;
                break;
        }
        
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        // The path item must carry the module id before it becomes the container's prefab, because
        // every row the container creates is copied from it.
        CarnivalRewardArmyRankPathItem item = SteinGeneralUtils.EnsureComponent<CarnivalRewardArmyRankPathItem>(Module.LoadGameObject("CarnivalArmyRankPathItem"));
        item._moduleId = Module.ModuleID;
        mPathItemContainer.SetPrefab(item);

        mItemTemplate = SteinGeneralUtils.EnsureComponent<CarnivalRewardArmyRankItem>(Module.LoadGameObject("CarnivalArmyRankItem"));
    }

    public override void OnStart(object param = null)
    {
        m2869Msg = param as C2869_ReachLevelRespMessage;

        // Unity's Destroy is deferred to the end of the frame, so each child is unparented first;
        // otherwise childCount would never drop and this loop would not end.
        while (mItemContainer.transform.childCount > 0)
        {
            Transform child = mItemContainer.transform.GetChild(0);
            
            child.parent = null;
            GameObject.Destroy(child.gameObject);
        }
        
        CarnivalRewardArmyRankItem pItem = null;
        // Titles alternate left and right while rising 130 units each: i=0 at (-135,-270), i=1 at
        // (135,-140), i=2 at (-135,-10).
        for (int i = 0; i < m2869Msg.reachTitleItems.Count; i++)
        {
            GameObject pObj = GameObject.Instantiate(mItemTemplate.gameObject);
            pObj.name = i.ToString();
            pObj.transform.parent = mItemContainer.transform;
            pObj.transform.localPosition = new Vector3(i%2==0?-135:135, -270 + 130 * i, 0);
            pObj.transform.localScale = Vector3.one;
            pObj.transform.localRotation = Quaternion.Euler(0, 0, 0);

            CarnivalRewardArmyRankItem pData = SteinGeneralUtils.EnsureComponent<CarnivalRewardArmyRankItem>(pObj);
            pData.id = i;
            pData.AutoAssembleUI();
            pData.SetContent(m2869Msg.reachTitleItems[i]);
            // If several titles are open, the last one wins.
            if (m2869Msg.reachTitleItems[i].open)
            {
                pItem = pData;
            }

            // The final title has nothing after it, so its connecting lines are hidden.
            if (i==m2869Msg.reachTitleItems.Count-1)
            {
                pData.mLine1.SetActive(false);
                pData.mLine11.SetActive(false);
            }

        }
        mItemScrollView.ResetPosition();
        if (pItem != null)
        {
            pItem.OnBgClick(null);
            pItem.mIcon.GetComponent<UIToggle>().Set(true);
            // Maps the open title's index to a vertical drag amount. With 5 titles and id 4, the
            // ratio is 4/4=1 and the drag is 0. With id 0 the drag is 1. A single title would
            // divide by zero, so the ratio is forced to 0.
            float pRatio = m2869Msg.reachTitleItems.Count > 1 ? pItem.id*1.0f/(m2869Msg.reachTitleItems.Count-1) : 0f;
            mItemScrollView.SetDragAmount(0, 1.0f - pRatio, false);
        }

        // Hides the detail widgets until RefreshItemDetail supplies data. A detail message kept
        // from an earlier open leaves them visible.
        if (m2870Msg == null)
        {
            mProgress.gameObject.SetActive(false);
            mRewardGoodsBg.gameObject.SetActive(false);
            mGetBtn.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Fills the detail area from message 2870 and caches it for the claim handlers. It must run
    /// before RefreshReach or RefreshReachTotal, which read m2870Msg without a null check.
    /// </summary>
    public void RefreshItemDetail(C2870_ReachLevelDetailRespMessage pMsg)
    {
        m2870Msg = pMsg;
        mProgress.gameObject.SetActive(true);
        mRewardGoodsBg.gameObject.SetActive(true);
        mGetBtn.gameObject.SetActive(true);

        // Clears the old rows before setting contents, then scrolls the parent view back to its
        // start.
        mPathItemContainer.container.Clear();
        mPathItemContainer.SetContents(m2870Msg.items.ToArray());
        mPathItemContainer.widgetGo.transform.GetComponentInParent<UIScrollView>().SetDragAmount(0, 0, false);

        mProgressLabel.text = string.Format("{0}/{1}", m2870Msg.roleReachCount, m2870Msg.reachRewardItem.condValue);
        // Progress is reached conditions over the target, e.g. 2 of 5 gives 0.4.
        mProgress.value = (1.0f * m2870Msg.roleReachCount / m2870Msg.reachRewardItem.condValue);
       
        //奖励道具
        ItemCell pItemCell = CommonTools.GetItemCell(m2870Msg.reachRewardItem.item)[0];
        CommonTools.SetQuality(mRewardGoodsBg, pItemCell.data.qualityType);
        mRewardGoodsIcon.IconID = pItemCell.data.imageId;
        mRewardGoodsNum.text = pItemCell.count.ToString();
        CommonTools.SetGoodsEffect(mRewardGoodsEffect.gameObject, pItemCell.data.effectId);
        CommonTools.SetChipFlag(mRewardGoodsChip, pItemCell);
        CommonTools.SetGoodsLevel(mRewardGoodsLevel, pItemCell);
        //是否已领取
        mRewardGoodsGot.SetActive(m2870Msg.reachRewardItem.rewardState == 2);
        // Reward state 1 means claimable and 2 means claimed. The button is gray and unclickable
        // unless the state is 1, and the Got mark shows only for 2.
        ColorUtils.GraySprite(mGetBtn.GetComponent<UISprite>(), m2870Msg.reachRewardItem.rewardState != 1);
        mGetBtn.transform.Find("Sprite").gameObject.SetActive(m2870Msg.reachRewardItem.rewardState==1);
        mGetBtn.GetComponent<BoxCollider>().enabled = m2870Msg.reachRewardItem.rewardState == 1;
        // Plain assignment replaces the handler set by any earlier refresh, so one click sends one
        // request. The id is read when the click happens, not when it is wired.
        UIEventListener.Get(mGetBtn).onClick = (pObj) =>
        {
            //领取奖励
            C2855_ReachTotalRewardReqMessage pSend = new C2855_ReachTotalRewardReqMessage();
            Notification msg = GameServerHelper.GetInstance().GetMessage(2855);
            pSend.marketId = m2869Msg.baseItem.marketId;
            pSend.id = m2870Msg.reachRewardItem.id;
            msg.SetData(pSend);
            GameServerHelper.GetInstance().SendMessage(msg);
        };
    }

    /// <summary>
    /// Opens the tip for the first cell of the total reward, but only once detail data exists.
    /// </summary>
    private void OnClickGoodsReward(GameObject pObj)
    {
        if (m2870Msg != null)
        {
            ItemCell pItemCell = CommonTools.GetItemCell(m2870Msg.reachRewardItem.item)[0];
            TipsUtils.OpenTips(TipsSource.None, pItemCell);
        }
    }
    public override void OnOpenBegin()
    {
        
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
       
    }

    public override void OnStop(object param = null)
    {
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    static Dictionary<string, int> aie;
    /// <summary>
    /// Applies reply 2854 for one path condition. Replies for a title other than the one whose
    /// detail is shown are ignored.
    /// </summary>
    public void RefreshReach(object param)
    {
        C2854_ReachRewardRespMessage pMsg = param as C2854_ReachRewardRespMessage;
        if (pMsg.id != m2870Msg.id)
        {
            return;
        }
        int pCount = mPathItemContainer.container.Count;
        bool isCanGetReward = false;
        for (int i = 0; i < pCount; i++)
        {
            CarnivalRewardArmyRankPathItem pItem = mPathItemContainer.container.GetItem(i) as CarnivalRewardArmyRankPathItem;
            // Marks the matched row claimed and counts it toward the total. For example, with
            // condValue 3, the count going from 2 to 3 makes the total reward claimable and
            // enables the button.
            if (pItem.mItem.condId == pMsg.condId)
            {
                pItem.mItem.rewardState = 2;
                pItem.SetBtn(2);
                m2870Msg.roleReachCount++;
                mProgressLabel.text = string.Format("{0}/{1}", m2870Msg.roleReachCount, m2870Msg.reachRewardItem.condValue);
                mProgress.value = (1.0f * m2870Msg.roleReachCount / m2870Msg.reachRewardItem.condValue);

                // Uses an exact match, so the total turns claimable only on the claim that brings
                // the count to condValue.
                if (m2870Msg.roleReachCount == m2870Msg.reachRewardItem.condValue)
                {
                    //达成总奖励
                    m2870Msg.reachRewardItem.rewardState = 1;
                    ColorUtils.GraySprite(mGetBtn.GetComponent<UISprite>(), m2870Msg.reachRewardItem.rewardState != 1);
                    mGetBtn.transform.Find("Sprite").gameObject.SetActive(m2870Msg.reachRewardItem.rewardState == 1);
                    mGetBtn.GetComponent<BoxCollider>().enabled = m2870Msg.reachRewardItem.rewardState == 1;
                }
            }

            // Checks every row, not only the matched one, for rewards still waiting to be claimed.
            if (pItem.mItem.rewardState == 1)
            {
                isCanGetReward = true;
            }
        }

        // While any row is still claimable, the title's red dot is left as it is.
        if (isCanGetReward)
        {
            return;
        }
        pCount = mItemContainer.transform.childCount;
        for (int i = 0; i < pCount; i++)
        {
            CarnivalRewardArmyRankItem pItem = mItemContainer.transform.GetChild(i).GetComponent<CarnivalRewardArmyRankItem>();
            if (pItem.mTitleItem.id == pMsg.id)
            {
                // With no row left to claim, the title's dot follows only whether the total reward
                // is claimable.
                pItem.mTitleItem.hint = m2870Msg.reachRewardItem.rewardState == 1;
                pItem.mPoint.SetActive(pItem.mTitleItem.hint);
                break;
            }
        }
    }

    /// <summary>
    /// Applies reply 2855. msg.id is matched against both the total reward's id and the detail's
    /// title id, and each match updates a different part of the screen.
    /// </summary>
    public void RefreshReachTotal(C2855_ReachTotalRewardRespMessage msg)
    {
        bool isCanGetReward = false;
        if (m2870Msg.reachRewardItem.id == msg.id)
        {
            m2870Msg.reachRewardItem.rewardState = 2;
            ColorUtils.GraySprite(mGetBtn.GetComponent<UISprite>(), m2870Msg.reachRewardItem.rewardState != 1);
            mGetBtn.transform.Find("Sprite").gameObject.SetActive(m2870Msg.reachRewardItem.rewardState == 1);
            mGetBtn.GetComponent<BoxCollider>().enabled = m2870Msg.reachRewardItem.rewardState == 1;
        }

        if (msg.id == m2870Msg.id)
        {
            // The rows are scanned only when the reply belongs to the shown title, so for any
            // other title the dot ends up off.
            int pCount = mPathItemContainer.container.Count;
            for (int i = 0; i < pCount; i++)
            {
                CarnivalRewardArmyRankPathItem pItem = mPathItemContainer.container.GetItem(i) as CarnivalRewardArmyRankPathItem;
                if (pItem.mItem.rewardState == 1)
                {
                    isCanGetReward = true;
                }
            }
        }
        

        int pCount1 = mItemContainer.transform.childCount;
        for (int i = 0; i < pCount1; i++)
        {
            CarnivalRewardArmyRankItem pItem = mItemContainer.transform.GetChild(i).GetComponent<CarnivalRewardArmyRankItem>();
            if (pItem.mTitleItem.id == msg.id)
            {
                if (msg.id == m2870Msg.id)
                {
                    m2870Msg.reachRewardItem.rewardState = 2;
                }
                // Turns the matching title's dot on only if a shown row still has a reward to
                // claim.
                pItem.mTitleItem.hint = isCanGetReward;
                pItem.mPoint.SetActive(pItem.mTitleItem.hint);
                break;
            }
        }
    }
}
