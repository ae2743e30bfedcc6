/*
 * Runs the couple quiz panel inside an instance. ReadyToAnswer starts a one-second countdown to
 * the start. RefreshQuestion shows each new question with shuffled answer items and its own
 * countdown. OnAnswerQuestion sends the player's pick to the server as message 1077, and GetResult
 * marks the right, wrong and partner choices and shows correct rates and rewards. isStart gates
 * the open button, isCurrentSelect allows one answer per question, and isAnswerPanelOpen keeps the
 * slide-in from replaying. Both countdowns share the time field, and OnStop stops whichever timers
 * exist.
 */
using System.Collections.Generic;
using Albenor.Commons.Network;
using UnityEngine;
using ProtoMarryAnswer;

public class InstanceMarriedAnswerUI : ASteinUIBase
{

    private GameObject mOpenBtn;
    private GameObject mCloseBtn;

    private GameObject mAnswerPanel;
    private UILabel mProgressLabel;
    private UILabel mRemainTimeLabel;
    private UILabel mQuestionLabel;
    private UILabel mConditionLabel;
    private UILabel mCorrectRateLabel;
    private UILabel mTokenLabel;
    private UILabel mRewardLabel;
    private UILabel mTimeTip;

    private ContainerWidget mQuestionContainer;

    /// <summary>
    /// Set when the start countdown ends or the first question arrives; until then OnOpenClick
    /// ignores clicks.
    /// </summary>
    private bool isStart;

    //是否已选择了答案
    private bool isCurrentSelect;
    //答题界面是否已打开
    private bool isAnswerPanelOpen;

    //等待活动开始的计时器
    private SteinTimer mInitTimer;
    //每题的倒计时计时器
    private SteinTimer mIntervalTimer;

    //剩余答题时间
    private int time;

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

    public void OnOpenClick()
    {
        if (!isStart)
        {
            return;
        }
        OpenAnswerPanel();
    }

    public void OnCloseClick()
    {
        mAnswerPanel.SetActive(false);
        mOpenBtn.SetActive(true);

        isAnswerPanelOpen = false;
    }

    public void OpenAnswerPanel()
    {
        //是否已在打开状态
        if (isAnswerPanelOpen)
        {
            return;
        }
        //打开动画
        mOpenBtn.SetActive(false);
        // The panel is placed at x = -120 before it is activated, then slides 495 units left to x
        // = -615 in local space over 0.5 seconds.
        mAnswerPanel.transform.localPosition = new Vector3(-120, -13, 0);
        mAnswerPanel.SetActive(true);

        Vector3 target = new Vector3(-615, -13, 0);
        iTween.MoveTo(mAnswerPanel, iTween.Hash("position", target, "islocal", true, "time", 0.5f));

        isAnswerPanelOpen = true;
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "open_btn":
                mOpenBtn = widget.widgetGo;
                break;
            case "close_btn":
                mCloseBtn = widget.widgetGo;
                break;
            case "progress_label":
                {
                    SUILableWidget lable = widget as SUILableWidget;
                    mProgressLabel = lable.lable;
                }
                break;
            case "remainTime_label":
                {
                    SUILableWidget lable = widget as SUILableWidget;
                    mRemainTimeLabel = lable.lable;
                }
                break;
            case "question_label":
                {
                    SUILableWidget lable = widget as SUILableWidget;
                    mQuestionLabel = lable.lable;
                }
                break;
            case "QuestionContainer":
                mQuestionContainer = widget as ContainerWidget;
                break;
            case "conditoin_Label":
                {
                    SUILableWidget lable = widget as SUILableWidget;
                    mConditionLabel = lable.lable;
                }
                break;
            case "correctRate_label":
                {
                    SUILableWidget lable = widget as SUILableWidget;
                    mCorrectRateLabel = lable.lable;
                }
                break;
            case "reward_label":
                {
                    SUILableWidget lable = widget as SUILableWidget;
                    mRewardLabel = lable.lable;
                }
                break;
            case "AnswerPanel":
                mAnswerPanel = widget.widgetGo;
                break;
            case "time_tip":
                {
                    SUILableWidget lable = widget as SUILableWidget;
                    mTimeTip = lable.lable;
                }
                break;
            case "token_label":
                {
                    SUILableWidget lable = widget as SUILableWidget;
                    mTokenLabel = lable.lable;
                }
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // Items from the layout are removed before the answer item prefab is set, so
        // RefreshQuestion's SetContents builds the list from InstanceAnswerItem instances.
        mQuestionContainer.container.Clear();

        InstanceAnswerItem item = SteinGeneralUtils.EnsureComponent<InstanceAnswerItem>(Module.LoadGameObject("instance_answer_item"));
        mQuestionContainer.SetPrefab(item);
    }

    public override void OnOpenBegin()
    {
        // Every open resets the quiz to not started, with the panel closed and the reward texts
        // empty, until ReadyToAnswer or RefreshQuestion is called.
        isStart = false;
        mTimeTip.gameObject.SetActive(false);

        mOpenBtn.SetActive(true);
        mAnswerPanel.SetActive(false);
        isAnswerPanelOpen = false;
        mCorrectRateLabel.text = ManualLangCommon.GetString(1000738);

        mTokenLabel.text = string.Empty;
        mRewardLabel.text = string.Empty;
        mConditionLabel.text = string.Empty;
    }

    public override void OnStart(object param = null)
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // The answer handler is added when opening completes and removed when closing completes,
        // so answer clicks are handled only while the UI is open.
        mQuestionContainer.container.OnItemEvent += OnAnswerQuestion;

    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        mQuestionContainer.container.OnItemEvent -= OnAnswerQuestion;
    }

    void OnAnswerQuestion(int eventOp, ASUIItemBase item)
    {
        // After one answer is chosen, further item events are ignored until RefreshQuestion clears
        // isCurrentSelect for the next question.
        if (isCurrentSelect)
        {
            return;
        }
        isCurrentSelect = true;

        InstanceAnswerItem answer = item as InstanceAnswerItem;
        // Items whose Index equals the event argument are marked selected. The request below sends
        // the clicked item's own Index.
        for (int i = 0; i < mQuestionContainer.container.Count; i++)
        {
            InstanceAnswerItem answerItem = mQuestionContainer.container.GetItem(i) as InstanceAnswerItem;
            if (answerItem.Index == eventOp)
            {
                answerItem.SetSelect();
            }
        }

        C1077_MarryAnswerResultReqMessage send = new C1077_MarryAnswerResultReqMessage();
        send.index = answer.Index;
        Notification notification = GameServerHelper.GetInstance().GetMessage(1077);
        notification.SetData<C1077_MarryAnswerResultReqMessage>(send);
        GameServerHelper.GetInstance().SendMessage(notification);
    }

    public void ReadyToAnswer(int time)
    {
        // A new timer with a 1-second interval is generated on each call. time holds the seconds
        // shown in the tip and OnInitTimerInvoke counts it down.
        mInitTimer = SteinTimer.GenerateCountDownTimer();
        mInitTimer.OnSteinTimerEvent += OnInitTimerInvoke;
        mInitTimer.StartTimer((float)time, 1f);

        mTimeTip.gameObject.SetActive(true);
        mTimeTip.text = string.Format(ManualLangCommon.GetString(1000736), time);
        this.time = time;
    }

    void OnInitTimerInvoke(SteinTimerEvent eventType, params float[] paramArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.TIMER_LOOP:
                {
                    // Each loop event removes one second and clamps at zero, so time = 10 shows 9,
                    // 8, … down to 0. TIMER_END then starts answering.
                    time--;
                    if (time < 0)
                    {
                        time = 0;
                    }
                    mTimeTip.text = string.Format(ManualLangCommon.GetString(1000736), time);
                }
                break;
            case SteinTimerEvent.TIMER_END:
                {
                    AnswerStart();
                }
                break;
        }
    }

    void AnswerStart()
    {
        mTimeTip.gameObject.SetActive(false);
        isStart = true;
    }

    public void RefreshQuestion(C1076_MarryAnswerQuestionNotifyMessage msg)
    {
        // A question that arrives before the start countdown ends also marks the quiz as started.
        if (!isStart)
        {
            isStart = true;
        }
        mConditionLabel.text = string.Empty;
        mProgressLabel.text = string.Format(ManualLangCommon.GetString(335), msg.curIndex, msg.maxIndex);
        mRemainTimeLabel.text = string.Format(ManualLangCommon.GetString(1000689), msg.remainTime);
        mQuestionLabel.text = "　　　　" + CommonTools.General_Black + msg.questionItem.question;

        // The previous question's timer is stopped before a new one replaces it.
        if (mIntervalTimer != null)
        {
            mIntervalTimer.StopTimer();
        }
        mIntervalTimer = SteinTimer.GenerateCountDownTimer();
        mIntervalTimer.OnSteinTimerEvent += OnIntervalTimeInvoke;
        mIntervalTimer.StartTimer((float)msg.remainTime, 1f);
        // time is shared with the start countdown; this assignment restarts it from the question's
        // remainTime.
        time = msg.remainTime;

        List<MarryAnswerIndexItem> list = RandomIndexs(msg.questionItem.indexItems);
        mQuestionContainer.container.Clear();
        mQuestionContainer.SetContents(list.ToArray());
        mQuestionContainer.container.Reposition();

        OpenAnswerPanel();

        // Cleared last, after the new items are shown, so the player can pick an answer for this
        // question.
        isCurrentSelect = false;
    }

    /// <summary>
    /// Builds a shuffled copy by inserting each item at a random position from 0 to the current
    /// count. For A, B, C: A goes to 0, B to 0 or 1, and C to any of 0 to 2. The input list is left
    /// unchanged.
    /// </summary>
    private List<MarryAnswerIndexItem> RandomIndexs(List<MarryAnswerIndexItem> items)
    {
        var list = new List<MarryAnswerIndexItem>();
        System.Random seed = new System.Random();
        foreach (var item in items)
        {
            list.Insert(seed.Next(list.Count + 1), item);
        }

        return list;
    }

    void OnIntervalTimeInvoke(SteinTimerEvent e, params float[] f)
    {
        switch (e)
        {
            case SteinTimerEvent.TIMER_LOOP:
                {
                    time--;
                    if (time < 0)
                    {
                        time = 0;
                    }
                    mRemainTimeLabel.text = string.Format(ManualLangCommon.GetString(1000689), time);
                }
                break;
            case SteinTimerEvent.TIMER_END:
                {
                    // On the end event the label is set to 0 no matter where the per-second
                    // decrement stopped.
                    mRemainTimeLabel.text = string.Format(ManualLangCommon.GetString(1000689), 0);
                }
                break;
        }
    }

    public void GetResult(C1077_MarryAnswerResultNotifyMessage msg)
    {
        // For each item, the partner's choice gets the other-select mark. The right index is
        // marked correct; otherwise an item picked by the partner or by the player is marked
        // wrong. A partner pick that is also the right answer gets both the other-select and the
        // correct mark.
        for (int i = 0; i < mQuestionContainer.container.itemList.Count; i++)
        {
            InstanceAnswerItem answerItem = mQuestionContainer.container.GetItem(i) as InstanceAnswerItem;
            if (answerItem.Index == msg.loverIndex)
            {
                answerItem.SetOhterSelect();
            }
            if (answerItem.Index == msg.rightIndex)
            {
                answerItem.SetCorret();
            }
            else if (answerItem.Index == msg.loverIndex || answerItem.Index == msg.myIndex)
            {
                answerItem.SetWrong();
            }
        }

        mConditionLabel.text = msg.info;
        mCorrectRateLabel.text = string.Format(ManualLangCommon.GetString(1000735), msg.loverRightNum, msg.myRightNum, msg.maxNum);

        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        for (int i = 0; i < msg.item.tokens.Count; i++)
        {
            // Each token is appended as its type name, a colon, its amount and a trailing space.
            builder.Append(CommonTools.GetTokenTypeName(msg.item.tokens[i].type) + ": ");
            builder.Append(msg.item.tokens[i].num.ToString() + " ");
        }
        mTokenLabel.text = builder.ToString();

        // Setting Length to 0 empties the builder so it can be reused for the goods names.
        builder.Length = 0;
        for (int i = 0; i < msg.item.goodses.Count; i++)
        {
            // Each goods name is prefixed with the color for its quality and followed by a space.
            builder.Append(CommonTools.GetColorByQuality(msg.item.goodses[i].item.commonItem.qualityType) + msg.item.goodses[i].item.commonItem.name + " ");
        }
        mRewardLabel.text = builder.ToString();
    }

    public override void OnStop(object param = null)
    {
        // Both timers are stopped and cleared, so a later ReadyToAnswer or RefreshQuestion
        // generates fresh ones.
        base.OnStop(param);
        if (mInitTimer != null)
        {
            mInitTimer.StopTimer();
            mInitTimer = null;
        }

        if (mIntervalTimer != null)
        {
            mIntervalTimer.StopTimer();
            mIntervalTimer = null;
        }
    }
}
