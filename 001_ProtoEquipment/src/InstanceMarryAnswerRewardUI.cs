/*
 * Plays the full-screen result screen for the couple quiz and then leaves the instance.
 * OnOpenBegin stops path movement and auto-fight and hides the other UI. OnStart stores the C1078
 * total result, restarts the background height tween and calls Refresh 0.5 seconds later. The
 * animations then run as a chain: victory sprite scale-in, UI shake, reward grid slide,
 * item-by-item goods animation, then the continue tip and leave button fade in and a 5-second quit
 * timer starts. The timer's end or OnLeaveClick calls SendQuitInstanceMsg, which requests the map
 * exit, closes this UI and shows the other UI again.
 */
using UnityEngine;
using System.Collections.Generic;
using Albenor.Commons.Network;
using ProtoMap;
using ProtoMarryAnswer;

public class InstanceMarryAnswerRewardUI : ASteinUIBase
{
    SUIButtonWidget mLeaveButton;

    UILabel mContinueTip;

    GameObject mVictorySprite;

    GameObject mUIRoot;

    GameObject mBg;

    ContainerWidget mItemRewardContainer;

    ContainerAnimHelper goodsAnim;

    SteinTimer quitInstanceTimer;

    const float QUIT_WAIT_TIME = 5.0f;


    ProtoMarryAnswer.C1078_MarryAnswerTotalResultNotifyMessage instanceResult;

    /// <summary>
    /// Starting scale of the victory sprite. PrepareAnim sets it to 2.5 on all axes, and
    /// PlaySuccessSpriteAnim shrinks it to 1 over 0.3 seconds.
    /// </summary>
    const float successSpriteBeginScale = 2.5f;


    public override string DefaultLayer
    {
        get
        {
            return XBModuleDefine.LAYER_MAIN;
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

    public override void OnOpenBegin()
    {
        RoleCharacter.GetInstance().StopPathMove();
        AutoFightManager.GetInst().SetAutoFightState(false);
        CommonTools.ShowOrHideUI(false);

        mContinueTip.gameObject.SetActive(false);
        mLeaveButton.widgetGo.SetActive(false);

        mVictorySprite.SetActive(false);

        mUIRoot.SetActive(false);
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "LeaveBtn":
                mLeaveButton = widget as SUIButtonWidget;
                break;
            case "continueTip":
            {
                SUILableWidget lable = widget as SUILableWidget;
                mContinueTip = lable.lable;
                break;
            }
            case "victory_sprite":
                mVictorySprite = widget.widgetGo;
                break;
            case "itemRewardGrid":
                mItemRewardContainer = widget as ContainerWidget;
                break;
            case "UIRoot":
                mUIRoot = widget.widgetGo;
                break;
            case "bg":
                mBg = widget.widgetGo;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();

        SimpleGoodsItem insRewardItem = SteinGeneralUtils.EnsureComponent<SimpleGoodsItem>(Module.LoadGameObject("result_reward_item"));
        mItemRewardContainer.SetPrefab(insRewardItem);
        goodsAnim = new ContainerAnimHelper(mItemRewardContainer.container);
        // Subscribed once at assembly. This callback brings in the continue tip, leave button and
        // quit timer after the goods items have animated.
        goodsAnim.OnAllAnimComplete += GoodsAnimCompelte;
    }

    //开启上面的等待离开说明
    public void GoodsAnimCompelte()
    {
        mContinueTip.gameObject.SetActive(true);
        TweenAlpha tweenAlpha = TweenAlpha.Begin(mContinueTip.gameObject, 0.4f, 1);

        mLeaveButton.widgetGo.SetActive(true);
        tweenAlpha = TweenAlpha.Begin(mLeaveButton.widgetGo, 0.4f, 1);

        // The true argument makes the callback one-shot, so each run of the leave button fade
        // starts the quit timer once.
        EventDelegate.Add(tweenAlpha.onFinished, AnimComplete, true);
    }


    void AnimComplete()
    {
        if (quitInstanceTimer == null)
        {
            quitInstanceTimer = SteinTimer.GenerateCountDownTimer();
        }
        // Removing before adding keeps a single subscription when the reused timer is started
        // again.
        quitInstanceTimer.OnSteinTimerEvent -= HandleOnQuitInstanceTimerEvent;
        quitInstanceTimer.OnSteinTimerEvent += HandleOnQuitInstanceTimerEvent;
        quitInstanceTimer.StartTimer(QUIT_WAIT_TIME, 0);
    }

    void HandleOnQuitInstanceTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.TIMER_END:
            {
                OnOpenExtraRewardUI();
                break;
            }
            case SteinTimerEvent.TIMER_LOOP:
            {
                // On each loop the timer's LeftTime is formatted, with the Yellow color prefix
                // before it and the localized suffix after it.
                mContinueTip.text = CommonTools.Yellow + StringUtils.GetTimeStr(quitInstanceTimer.LeftTime, false) + ManualLangCommon.GetString(14014);
                break;
            }
        }
    }

    void OnOpenExtraRewardUI()
    {
        SendQuitInstanceMsg();
    }

    public override void OnStart(object param = null)
    {
        instanceResult = param as ProtoMarryAnswer.C1078_MarryAnswerTotalResultNotifyMessage;
        SteinGUIManager.GetInstance().CloseUIWhenEnterInstance();

        TweenHeight tweenHeight = mBg.GetComponent<TweenHeight>();
        tweenHeight.enabled = true;
        tweenHeight.ResetToBeginning();

        // Refresh is called by name through MonoBehaviour.Invoke, so the result content appears
        // 0.5 seconds after the background tween restarts.
        Invoke("Refresh", 0.5f);
    }

    void Refresh()
    {
        mUIRoot.gameObject.SetActive(true);
        UIFuncAudioManager.GetInstance().Play(216);

        List<ItemCell> goodsList = CommonTools.GetItemCell(instanceResult.item);

        mItemRewardContainer.container.Clear();
        // A null goods list leaves the grid empty, but the animation chain still runs.
        if (goodsList != null)
            mItemRewardContainer.SetContents(goodsList.ToArray());

        mItemRewardContainer.container.Reposition();


        PrepareAnim();
        PlaySuccessSpriteAnim();
    }

    void PrepareAnim()
    {
        //配置条目的初始位置
        goodsAnim.Reset();
        goodsAnim.PrepareItem();

        //配置整个区域的起始位置
        TweenPosition transPos = SteinGeneralUtils.EnsureComponent<TweenPosition>(mItemRewardContainer.container.gameObject);
        // The grid's tween starts at (420, -100, 0). PlayFirstConditionAnim later moves it to (0,
        // -56, 0) over 0.4 seconds.
        transPos.value = new Vector3(420, -100, 0);
        transPos.SetStartToCurrentValue();
        transPos.enabled = false;

        TweenScale tweenScale = SteinGeneralUtils.EnsureComponent<TweenScale>(mVictorySprite);
        tweenScale.value = new Vector3(successSpriteBeginScale, successSpriteBeginScale, successSpriteBeginScale);
        tweenScale.SetStartToCurrentValue();
        tweenScale.enabled = false;
    }

    void PlaySuccessSpriteAnim()
    {
        mVictorySprite.SetActive(true);
        TweenScale tweenAlpha = TweenScale.Begin(mVictorySprite, 0.3f, Vector3.one);
        EventDelegate.Add(tweenAlpha.onFinished, ShakeScreenAnim, true);
    }

    void ShakeScreenAnim()
    {
        // When the 0.5-second shake ends, iTween calls PlayFirstConditionAnim by name on this
        // GameObject, so renaming that method breaks the chain.
        iTween.ShakePosition(mUIRoot, iTween.Hash("amount", new Vector3(0.05f, 0.05f, 0.05f), "time", 0.5f, "oncompletetarget", this.gameObject, "oncomplete", "PlayFirstConditionAnim"));
    }

    void PlayFirstConditionAnim()
    {
        TweenPosition posAnim = TweenPosition.Begin(mItemRewardContainer.container.gameObject, 0.4f, new Vector3(0f, -56, 0));
        EventDelegate.Add(posAnim.onFinished, MoveComplete, true);
    }


    void MoveComplete()
    {
        goodsAnim.Begin();
    }


    public void OnLeaveClick()
    {
        if (quitInstanceTimer != null)
        {
            // Removing the handler before the exit request keeps the quit timer's TIMER_END from
            // calling SendQuitInstanceMsg a second time.
            quitInstanceTimer.OnSteinTimerEvent -= HandleOnQuitInstanceTimerEvent;
        }
        SendQuitInstanceMsg();
    }

    private void SendQuitInstanceMsg()
    {
        InstanceModule m = Module as InstanceModule;
        // The module flag is set before the exit request is sent.
        m.quitInstanceClearFlag = true;

        C0212_MapExitReqMessage send = new C0212_MapExitReqMessage();
        Notification askForExit = GameServerHelper.GetInstance().GetMessage(212);
        askForExit.SetData<C0212_MapExitReqMessage>(send);
        GameServerHelper.GetInstance().SendMessage(askForExit);

        SelfClose();

        CommonTools.ShowOrHideUI(true);
    }
}
