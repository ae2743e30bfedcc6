/*
 * Drives the in-progress quiz screen. OnStart handles the join/tips message: it shows the waiting
 * area, switches to an exit prompt when the message says the quiz is over, and starts a countdown.
 * RefreshNextQueastionUI takes a question notification and fills the score labels, up to four
 * option rows, the double-reward marker and the right/wrong markers, restarting the same
 * countdown. The module calls it directly while the screen is open; otherwise OnOpenComplete
 * replays the question the module stored. One SteinTimer is created lazily, shared by both paths,
 * and stopped once the screen finishes closing.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class AnswerMainUI : ASteinUIBase
{
    private SUILableWidget rightNumLbl;
    private SUILableWidget answerNumLbl;
    private SUILableWidget rightNumLbl1;
    private SUILableWidget answerNumLbl1;
    private SUILableWidget countDownNumLbl;
    private SUILableWidget questionLbl;
    private GameObject leftPart;
    private GameObject startCountDownPart;
    private GameObject midPart;

    private GameObject answerContent;
    /// <summary>
    /// Option rows in the order the assembler reports the 1Answer to 4Answer widgets. Index i pairs
    /// with ANSWER_LIST[i] and with option i of the question.
    /// </summary>
    private List<GameObject> answerObjs=new List<GameObject>();
    /// <summary>
    /// Prefix formats for the option rows, where {0} takes the option text; option index 1 with
    /// text "x" becomes "B:x".
    /// </summary>
    private string[] ANSWER_LIST = { "A:{0}", "B:{0}", "C:{0}", "D:{0}" };

    private GameObject helpObj;
    private SUILableWidget countDownDesLbl;
    private GameObject doubleRewardObj;

    private GameObject wrongSpt;
    private GameObject rightSpt;

    /// <summary>
    /// Countdown shared by the waiting and question phases. It is created on first need with
    /// CountDownTimerEvent subscribed once, so later StartTimer calls restart it without adding
    /// more handlers.
    /// </summary>
    private SteinTimer sTimer;

    private UILabel stateDeslbl;
    private UILabel stateDeslbl1;

    private UILabel exitDeslbl;

    private GameObject notExitObj;

    public override string DefaultLayer
    {
        get
        {
            return "under_main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public override void OnStart(object param = null)
    {
        // With no parameter, both the left and middle areas are hidden and no timer starts.
        if (param==null)
        {
            leftPart.SetActive(false);
            midPart.SetActive(false);
            return;
        }

        // Waiting phase: the question area is hidden, and the start countdown and the not-exit
        // hint are shown with the message's tip text.
        ProtoActivity.C0457_AnswerJoinTipsNotifyMessage tipMsg = param as ProtoActivity.C0457_AnswerJoinTipsNotifyMessage;
        leftPart.SetActive(true);
        midPart.SetActive(false);
        startCountDownPart.SetActive(true);
        stateDeslbl.text = tipMsg.tips;
        notExitObj.SetActive(true);

        // When the quiz is over, the countdown and hint give way to the exit text, and the tip
        // also goes to the second state label.
        if (tipMsg.over)
        {
            startCountDownPart.SetActive(false);
            notExitObj.SetActive(false);
            stateDeslbl1.text = tipMsg.tips;
            exitDeslbl.gameObject.SetActive(true);
            exitDeslbl.text = ManualLangCommon.GetString(52204);
        }
        else
        {
            exitDeslbl.gameObject.SetActive(false);
        }
        // A non-positive remaining time hides the left area and skips the timer entirely.
        if (tipMsg.time<=0)
        {
            leftPart.SetActive(false);
            return;
        }
        // Lazy creation keeps a single subscription to CountDownTimerEvent however many times
        // OnStart or RefreshNextQueastionUI run.
        if (sTimer == null)
        {
            sTimer = SteinTimer.GenerateCountDownTimer();
            sTimer.OnSteinTimerEvent += CountDownTimerEvent;
        }
        sTimer.StartTimer(tipMsg.time, 0);

    }

    public void RefreshNextQueastionUI(object param)
    {
        // Switches to question mode: the exit text and start countdown are hidden, and the left
        // and middle areas are shown.
        exitDeslbl.gameObject.SetActive(false);
        midPart.SetActive(true);
        leftPart.SetActive(true);
        startCountDownPart.SetActive(false);
        ProtoActivity.C0459_AnswerQuestionNotifyMessage tipMsg = param as ProtoActivity.C0459_AnswerQuestionNotifyMessage;
        // Both label pairs, the main ones and the 1-suffixed copies, get the same progress; 3
        // answered of 20 gives " 3/20".
        answerNumLbl.lable.text = string.Format(" {0}/{1}", tipMsg.score.answerNumber,tipMsg.score.sumNumber);
        rightNumLbl.lable.text = string.Format(" {0}", tipMsg.score.trueNumber);

        answerNumLbl1.lable.text = string.Format(" {0}/{1}", tipMsg.score.answerNumber, tipMsg.score.sumNumber);
        rightNumLbl1.lable.text = string.Format(" {0}", tipMsg.score.trueNumber);

        // Seeds the countdown label with the message time divided by 1000 using integer division,
        // so 15500 gives 15. Timing events from the timer then overwrite it.
        countDownNumLbl.Text = string.Format(ManualLangCommon.GetString(392), tipMsg.time/1000);
        

        // Rows beyond the option count are hidden. Each shown row activates its marker sprite only
        // when its one-based position equals rightSolution; rightSolution 2 marks row index 1.
        for (int i = 0; i < answerObjs.Count; i++)
        {
            if (i < tipMsg.question.resultOpt.Count)
            {
                answerObjs[i].SetActive(true);
                answerObjs[i].GetComponentInChildren<UILabel>().text = string.Format(ANSWER_LIST[i],tipMsg.question.resultOpt[i]);
                answerObjs[i].GetComponentInChildren<UISprite>(true).gameObject.SetActive(i+1==tipMsg.question.rightSolution);
            }
            else
            {
                answerObjs[i].SetActive(false);
            }
        }
        UIGrid gridcomp = answerContent.GetComponent<UIGrid>();
        gridcomp.enabled = true;
        // Row spacing shrinks by 5 for each option above two: 2 options give 38, 3 give 33 and 4
        // give 28, before Reposition lays the rows out.
        gridcomp.cellHeight = 38- (tipMsg.question.resultOpt.Count-2) * 5;
        gridcomp.Reposition();
        questionLbl.lable.text = tipMsg.question.subject;
        if (sTimer == null)
        {
            sTimer = SteinTimer.GenerateCountDownTimer();
            sTimer.OnSteinTimerEvent += CountDownTimerEvent;
        }

        sTimer.StartTimer(tipMsg.time, 0);
        if (tipMsg.question.doubleReward == 1)
        {
            doubleRewardObj.SetActive(true);
        }
        else
        {
            doubleRewardObj.SetActive(false);
        }
        // Result 0 hides both markers. Results 1 and 2 share the same label text and differ only
        // in which marker shows. Any other value leaves the label and markers as they were.
        switch (tipMsg.questionResult)
        {
            //waitting
            case 0:
                countDownDesLbl.lable.text = ManualLangCommon.GetString(52109);
                rightSpt.SetActive(false);
                wrongSpt.SetActive(false);
                break;
            //rightAnswer
            case 1:
                countDownDesLbl.lable.text = ManualLangCommon.GetString(52108);
                midPart.SetActive(true);
                startCountDownPart.SetActive(false);
                rightSpt.SetActive(true);
                wrongSpt.SetActive(false);
                break;
            //wrongAnswer
            case 2:
                countDownDesLbl.lable.text =  ManualLangCommon.GetString(52108);
                midPart.SetActive(true);
                startCountDownPart.SetActive(false);
                rightSpt.SetActive(false);
                wrongSpt.SetActive(true);
                break;
        }

    }

    private void CountDownTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        // If the label reference is gone, the timer is stopped instead of writing to the label.
        if (countDownNumLbl == null)
        {
            sTimer.StopTimer();
            return;
        }
        if (eventType == SteinTimerEvent.Timing)
        {
            // The remaining value is cast to int, which truncates it, so 4.7 shows as 4.
            countDownNumLbl.lable.text = string.Format("{0} {1}", (int)paramArray[0],ManualLangCommon.GetString(52110));
        }
        else if (eventType == SteinTimerEvent.TimeIsOver)
        {
            // When time is over, the label is pinned to 0 regardless of the last tick.
            countDownNumLbl.lable.text = string.Format("0 {0}", ManualLangCommon.GetString(52110));
        }
    }
    public void ExitBtnOnClick()
    {
        // Closes the screen first, then sends message 212 carrying an empty map-exit request.
        SelfClose();
        ProtoMap.C0212_MapExitReqMessage message = new ProtoMap.C0212_MapExitReqMessage();
        Albenor.Commons.Network.Notification notice = GameServerHelper.GetInstance().GetMessage(212);
        notice.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notice);
    }
    
    public void UpdateAnswerNumInfo(object param)
    {
    }

    public override void OnStop(object param = null)
    {
    }
    public override void OnOpenBegin()
    {
         
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // Opening the main screen closes the start panel and a role-head screen.
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAnswer.MODULE_ID, XBModuleDefine.DefineAnswer.UI_Start);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SecMainFunction);
        var answerModule = Module as AnswerQuestionModule;
        // Applies any question the module buffered while this screen was not open.
        if (answerModule.nextQuestion!=null)
        {
            RefreshNextQueastionUI(answerModule.nextQuestion);
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
       
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are cached by object name, which must happen for all of them before OnStart or a
        // refresh uses them. The countDownDes label starts with its waiting text.
        switch (widget.widgetGo.name)
        {
            case "LeftPart":
                leftPart = widget.widgetGo;
                break;
            case "MidPart":
                midPart = widget.widgetGo;
                break;
            case "CountDownPart":
                startCountDownPart = widget.widgetGo;
                break;
            case "doubleaward":
                doubleRewardObj = widget.widgetGo;
                break;
            case "wrongSpt":
                wrongSpt = widget.widgetGo;
                break;
            case "rightSpt":
                rightSpt = widget.widgetGo;
                break;
            case "questStateDes":
                stateDeslbl = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "questStateDes1":
                stateDeslbl1 = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "des1":
                notExitObj = widget.widgetGo;
                break;
            case "AnswerContent":
                answerContent = widget.widgetGo;
                break;
            case "1Answer":
                answerObjs.Add(widget.widgetGo);
                break;
            case "2Answer":
                answerObjs.Add(widget.widgetGo);
                break;
            case "3Answer":
                answerObjs.Add(widget.widgetGo);
                break;
            case "4Answer":
                answerObjs.Add(widget.widgetGo);
                break;
            case "Help":
                helpObj = widget.widgetGo;
                // The help button sends message 460 through OnHelpClick.
                UIEventListener.Get(widget.widgetGo).onClick = OnHelpClick;
                break;
            case "countDownNum":
                countDownNumLbl = widget as SUILableWidget;
                break;
            case "1questionDes":
                questionLbl = widget as SUILableWidget;
                break;
            case "rightNum":
                rightNumLbl = widget as SUILableWidget;
                break;
            case "answerNum":
                answerNumLbl = widget as SUILableWidget;
                break;
            case "rightNum1":
                rightNumLbl1 = widget as SUILableWidget;
                break;
            case "answerNum1":
                answerNumLbl1 = widget as SUILableWidget;
                break;
            case "countDownDes":
                countDownDesLbl = widget as SUILableWidget;
                countDownDesLbl.lable.text = ManualLangCommon.GetString(52109);
                break;
            case "exitDesLbl":
                exitDeslbl = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Stops the shared countdown so it raises no further events after the screen closes.
        if (sTimer!=null)
        {
            sTimer.StopTimer();
        }
    }

    void OnHelpClick(GameObject pObj)
    {
        ProtoActivity.C0460_AnswerHelpReqMessage message = new ProtoActivity.C0460_AnswerHelpReqMessage();
        Albenor.Commons.Network.Notification notice = GameServerHelper.GetInstance().GetMessage(460);
        notice.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notice);
    }
}
