/*
 * Builds the main expedition screen from the info message passed to OnStart. It fills the current
 * reward grid or the all-clear marker, the reset counter, one node per stage under Container, and
 * a progress bar. It also places up to three extra-reward boxes along that bar. Stage nodes and
 * boxes get click handlers that send requests through GameServerHelper or show alerts and the
 * extra-reward tip, depending on state at click time. OnReward updates one box after a reward
 * reply, OnGuideCheck runs once opening completes, and OnStop terminates the box effects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LongRaidMianUI : ASteinUIBase
{
    UITexture mBgTexture;
    GameObject mMoneyHelper;
    GameObject mCloseBtn;
    GameObject mContainer;
    UILabel mLeftTime;
    GameObject mReset;
    GameObject mAllClear;
    GameObject mCurReward;
    ContainerWidget mRewardGrid;
    GameObject mExtraRewardsTip;
    ContainerWidget mExtraRewardsGrid;
    /// <summary>
    /// The handlers read this field when clicked, so a later OnStart changes the data that existing
    /// handlers see.
    /// </summary>
    ProtoExpedition.C1870_ExpeditionInfoRespMessage mMsg;
    UIProgressBar mRewardProgress; 
    /// <summary>
    /// Filled by box1, box2 and box3 in assembly order; index i here pairs with otherReward[i] in
    /// both OnStart and OnReward.
    /// </summary>
    List<GameObject> mBoxes = new List<GameObject>();
    /// <summary>
    /// Holds one effect proxy per box transform, created on first use and reused by later OnStart
    /// calls until OnStop terminates and clears them.
    /// </summary>
    Dictionary<Transform, ParticleEffectProxy> mBoxEffect = new Dictionary<Transform, ParticleEffectProxy>();

    public override void OnStart(object param = null)
    {
        mMsg = param as ProtoExpedition.C1870_ExpeditionInfoRespMessage;
        mRewardGrid.container.Clear();
        // stageList must hold at least one stage, since its last entry chooses between the
        // all-clear marker (state 2) and the current reward grid.
        if (mMsg.stageList[mMsg.stageList.Count - 1].state == 2)
        {
            mAllClear.SetActive(true);
            mCurReward.SetActive(false);
        }
        else
        {
            mAllClear.SetActive(false); 
            mCurReward.SetActive(true);
            mRewardGrid.SetContents(CommonTools.GetItemCell(mMsg.rewards).ToArray());
        }
        // With no resets left the count gets the NGUI color tag [FF0000], so 0 of 3 shows a red
        // "0/3"; otherwise it reads, for example, "2/3".
        mLeftTime.text = string.Format("{0}{1}/{2}", mMsg.haveResetNum <= 0 ? "[FF0000]" : string.Empty, mMsg.haveResetNum, mMsg.maxResetNum);
        int index = 0,curStage = 0;
        // Container children pair with stages by position, and any child beyond stageList.Count is
        // hidden.
        foreach (Transform trans in mContainer.transform)
        {
            if (index < mMsg.stageList.Count)
            { 
                // This per-iteration copy gives each click handler its own stage position, whereas
                // index is mutated by the loop.
                int curIndex = index;
                trans.gameObject.SetActive(true);
                UISprite icon = trans.Find("Icon").GetComponent<UISprite>(); 
                GameObject arrow = trans.Find("Arrow").gameObject;
                UISprite bg = trans.Find("bg").GetComponent<UISprite>();
                icon.spriteName ="S_tz" + mMsg.stageList[index].icon;
                icon.MakePixelPerfect();
                // A state-1 stage gets the selection highlight, the arrow and the pulsing scale; a
                // state-2 stage gets the flag and a grayed icon and background.
                trans.Find("bg/Select").gameObject.SetActive(mMsg.stageList[index].state == 1);
                arrow.SetActive(mMsg.stageList[index].state == 1);
                trans.Find("Flag").gameObject.SetActive(mMsg.stageList[index].state == 2);
                ColorUtils.GraySprite(icon, mMsg.stageList[index].state == 2);
                ColorUtils.GraySprite(bg, mMsg.stageList[index].state == 2);
                // Stages with icon 2 get their background shrunk to 0.7.
                bg.transform.localScale = Vector3.one * (mMsg.stageList[index].icon == 2 ? 0.7f : 1f);
                TweenScale scale = SteinGeneralUtils.EnsureComponent<TweenScale>(icon.gameObject);
                scale.enabled = mMsg.stageList[index].state == 1;
                // The ping-pong tween pulses the icon between scale 1 and 1.3 over 0.8 seconds,
                // and only while it is enabled for a state-1 stage.
                scale.style = UITweener.Style.PingPong;
                scale.duration = 0.8f;
                scale.from = Vector3.one;
                scale.to = Vector3.one * 1.3f;
                if (mMsg.stageList[curIndex].state == 2)
                {
                    // curStage ends up one past the last state-2 stage; with states 2, 2, 1, 0 it
                    // becomes 2.
                    curStage = curIndex + 1;
                }
                UIEventListener.Get(bg.gameObject).onClick = delegate ( GameObject o ) {
                    // The state is checked at click time: state 1 requests current stage info,
                    // while states 2 and 0 each show their own localized alert for 3 seconds.
                    if (mMsg.stageList[curIndex].state == 1)
                    {
                        ProtoExpedition.C1875_ExpeditionCurStageInfoRespMessage tempMsg = new ProtoExpedition.C1875_ExpeditionCurStageInfoRespMessage();
                        Albenor.Commons.Network.Notification no = GameServerHelper.GetInstance().GetMessage(1875);
                        no.SetData(tempMsg);
                        GameServerHelper.GetInstance().SendMessage(no);
                    }
                    else if (mMsg.stageList[curIndex].state == 2)
                    {
                        AlertHelper.Text(ManualLangCommon.GetString(1001072), 3f);
                    }
                    else if (mMsg.stageList[curIndex].state == 0)
                    {
                        AlertHelper.Text(ManualLangCommon.GetString(1001073), 3f);
                    } 
                };
            }
            else
            {
                trans.gameObject.SetActive(false);
            }
            index++;
        }
        // Progress is curStage over the stage count, so 2 of 10 gives 0.2; the 1f keeps the
        // division fractional.
        mRewardProgress.value = curStage * 1f / mMsg.stageList.Count;
        index = 0;
        foreach (GameObject box in mBoxes)
        {
            // Copied so each box handler keeps its own reward index.
            int curIndex = index; 
            // Boxes beyond the number of entries in otherReward are hidden and skipped.
            if (curIndex >= mMsg.otherReward.Count)
            {
                box.SetActive(false);
                continue;
            }
            box.gameObject.SetActive(true);
            ParticleEffectProxy proxy;
            // Reusing the cached proxy keeps repeated OnStart calls from creating a second effect
            // on the same box.
            if (mBoxEffect.ContainsKey(box.transform))
            {
                proxy = mBoxEffect[box.transform];
            }
            else
            {
                proxy = new ParticleEffectProxy(box.transform.Find("boxClose").gameObject);
                proxy.SetAttachToPanel(true);
                mBoxEffect[box.transform] = proxy;
            }
            // Places the box along the bar at x = -230 + 460 * stageId / stage count, y 313.5;
            // stageId 5 of 10 lands at x 0 and stageId 10 at x 230.
            box.transform.localPosition = Vector3.right * (-230 + 460 * (mMsg.otherReward[curIndex].stageId * 1f / mMsg.stageList.Count)) + Vector3.up * 313.5f;
            box.transform.Find("Label").GetComponent<UILabel>().text = string.Format(ManualLangCommon.GetString(1001074), mMsg.otherReward[curIndex].stageId);
            box.transform.Find("boxOpen").gameObject.SetActive(mMsg.otherReward[curIndex].have);
            // Exactly one look applies. boxOpen shows when have is true and boxOK when have is
            // false with stageId above curStage. Otherwise boxClose shows with its effect playing.
            box.transform.Find("boxOK").gameObject.SetActive(!mMsg.otherReward[curIndex].have && mMsg.otherReward[curIndex].stageId > curStage);
            if (!mMsg.otherReward[curIndex].have && mMsg.otherReward[curIndex].stageId <= curStage)
            {
                box.transform.Find("boxClose").gameObject.SetActive(true);
                proxy.Play(23291.ToString(), false);
            }
            else
            {
                box.transform.Find("boxClose").gameObject.SetActive(false);
                proxy.Stop();
            }
            // curStage is fixed after the stage loop, so the handlers compare against its final
            // value.
            UIEventListener.Get(box).onClick = delegate ( GameObject o ) {
                // A box not yet had with stageId at or below curStage sends a request carrying the
                // reward's id. A box not yet had with stageId above curStage opens the tip with
                // its goods, growing from scale 0.1 to 1 over 0.2 seconds. A box with have true
                // does nothing.
                if (!mMsg.otherReward[curIndex].have && mMsg.otherReward[curIndex].stageId <= curStage)
                {
                    ProtoExpedition.C1877_ExpeditionOtherRewardReqMessage msg = new ProtoExpedition.C1877_ExpeditionOtherRewardReqMessage();
                    msg.id = mMsg.otherReward[curIndex].id;
                    Albenor.Commons.Network.Notification no = GameServerHelper.GetInstance().GetMessage(1877);
                    no.SetData(msg);
                    GameServerHelper.GetInstance().SendMessage(no);
                }
                else if (!mMsg.otherReward[curIndex].have)
                {
                    List<ItemCell> data = CommonTools.GetItemCell(mMsg.otherReward[curIndex].goods);
                    mExtraRewardsTip.SetActive(true);
                    mExtraRewardsTip.transform.localScale = Vector3.one * 0.1f;
                    iTween.ScaleTo(mExtraRewardsTip, Vector3.one, 0.2f);
                    mExtraRewardsGrid.SetContents(data.ToArray()); 
                }
            };
            index++;
        }
    }

    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.NORMAL;
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // The guide check runs only after opening completes, when the first Container child exists
        // to hand to the guide.
        OnGuideCheck();
    }

    void OnGuideCheck()
    {
        // When guide 10055 step 4 is open, the first stage node is passed as the guide target. The
        // delegate passed with it sends the same stage-info request as clicking a state-1 stage.
        if (PlayerGuideManager.GetInstance().GuideIsOpen(10055, 4))
        {
            PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mContainer.transform.GetChild(0).gameObject, 
                delegate
                {
                    ProtoExpedition.C1875_ExpeditionCurStageInfoRespMessage tempMsg = new ProtoExpedition.C1875_ExpeditionCurStageInfoRespMessage();
                    Albenor.Commons.Network.Notification no = GameServerHelper.GetInstance().GetMessage(1875);
                    no.SetData(tempMsg);
                    GameServerHelper.GetInstance().SendMessage(no);
                }
                , 10055, 4);
        }
    }

    public override void OnStop(object param = null)
    {
        // Terminating every proxy and clearing the map makes the next OnStart build fresh proxies
        // for the boxes.
        foreach (ParticleEffectProxy proxy in mBoxEffect.Values)
        {
            proxy.Terminate();
        }
        mBoxEffect.Clear();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        
        switch (widget.widgetGo.name)
        {
            case "Texture":
                {
                    mBgTexture = widget.widgetGo.GetComponent<UITexture>();
                    return;
                }
            case "money_component":
                {
                    mMoneyHelper = widget.widgetGo;
                    // The currency helper component is made present on the money widget and
                    // initialised during assembly.
                    SteinGeneralUtils.EnsureComponent<CommonCurrencyHelper>(widget.widgetGo).Init();
                    return;
                }
            case "CloseButton":
                {
                    mCloseBtn = widget.widgetGo;
                    UIEventListener.Get(widget.widgetGo).onClick = delegate ( GameObject o ) { SelfClose(); };
                    return;
                }
            case "Container":
                {
                    mContainer = widget.widgetGo;
                    return;
                }
            case "LeftTime":
                {
                    mLeftTime = widget.widgetGo.GetComponent<UILabel>();
                    return;
                }
            case "Reset":
                {
                    mReset = widget.widgetGo;
                    // Reset only sends an empty reset request; this handler changes nothing on
                    // screen.
                    UIEventListener.Get(widget.widgetGo).onClick = delegate ( GameObject o ) { 
                            ProtoExpedition.C1872_ExpeditionResetReqMessage tempMsg = new ProtoExpedition.C1872_ExpeditionResetReqMessage();
                            Albenor.Commons.Network.Notification no = GameServerHelper.GetInstance().GetMessage(1872);
                            no.SetData(tempMsg);
                            GameServerHelper.GetInstance().SendMessage(no);
                    };
                    return;
                }
            case "AllClear":
                {
                    mAllClear = widget.widgetGo;
                    return;
                }
            case "CurReward":
                {
                    mCurReward = widget.widgetGo;
                    return;
                }
            case "RewardGrid":
                {
                    mRewardGrid = widget as ContainerWidget;
                    // Both reward grids use the GOODS_ITEM object with a LongRaidGoods component
                    // as their prefab.
                    var item = SteinGeneralUtils.EnsureComponent<LongRaidGoods>(Module.LoadGameObject("GOODS_ITEM"));
                    mRewardGrid.SetPrefab(item);
                    return;
                }
            case "RewardsGrid":
                {
                    mExtraRewardsGrid = widget as ContainerWidget;
                    var item = SteinGeneralUtils.EnsureComponent<LongRaidGoods>(Module.LoadGameObject("GOODS_ITEM"));
                    mExtraRewardsGrid.SetPrefab(item);
                    return;
                }
            case "Help":
                {
                    // Help only sends an empty tips request.
                    UIEventListener.Get(widget.widgetGo).onClick = delegate ( GameObject o ) {
                        ProtoExpedition.C1876_ExpeditionTipsReqMessage tempMsg = new ProtoExpedition.C1876_ExpeditionTipsReqMessage();
                        Albenor.Commons.Network.Notification no = GameServerHelper.GetInstance().GetMessage(1876);
                        no.SetData(tempMsg);
                        GameServerHelper.GetInstance().SendMessage(no);
                    };
                    return;
                }
            case "progress":
                {
                    mRewardProgress = widget.widgetGo.GetComponent<UIProgressBar>();
                    return;
                }
            case "box1":
            case "box2":
            case "box3":
                {
                    // Each box is appended as it is assembled, so mBoxes order follows assembly
                    // order.
                    mBoxes.Add(widget.widgetGo);
                    return;
                }
            case "RewardsTip":
                {
                    mExtraRewardsTip = widget.widgetGo;
                    // Clicking the tip's RewardsTipBg child hides the tip again.
                    UIEventListener.Get(widget.widgetGo.transform.Find("RewardsTipBg").gameObject).onClick = delegate ( GameObject o ) { mExtraRewardsTip.SetActive(false); };
                    return;
                }
        }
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
        get
        {
            return "Main";
        }
    }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    public void OnReward(ProtoExpedition.C1877_ExpeditionOtherRewardRespMessage pMsg)
    {
        // The reward id's position in otherReward picks the same box OnStart paired with it;
        // FindIndex gives -1 when nothing matches, and the range check rejects that.
        int index = mMsg.otherReward.FindIndex((ProtoExpedition.ExpeditionOtherRewardItem o) => { return o.id == pMsg.id; });
        if (index >= 0 && index < mBoxes.Count)
        {
            GameObject tempGo = mBoxes[index];
            if (tempGo != null)
            {
                // Switches the box to the open look and hides both the closed and the OK looks.
                tempGo.transform.Find("boxOpen").gameObject.SetActive(true);
                tempGo.transform.Find("boxClose").gameObject.SetActive(false);
                tempGo.transform.Find("boxOK").gameObject.SetActive(false);
            }
        }
    }
}
