/*
 * Shows the end-of-battle result screen from a C1617_TeamBattleResultNotifyMessage. OnStart keeps
 * the message, starts a countdown with 20 and hides the other UI. OnOpenComplete runs the Refresh
 * coroutine, which fills the win or fail banner, both sides' score totals and both player lists.
 * When the countdown ends or the player closes the screen, a map exit request is sent and the
 * screen closes. OnStop detaches and drops the timer and shows the other UI again.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using ProtoTeamBattle;

public class WaterResultUI : ASteinUIBase
{
    private GameObject mWin;
    private GameObject mFail;
    private UILabel mTime;
    private ContainerWidget mLeft;
    private ContainerWidget mRight;
    private UILabel mLeftKill;
    private UILabel mRightKill;
    private GameObject mPanel;
    private UISprite mGroup;
    private UILabel mGroupName;
    private UILabel mLeaveLabel;
    private C1617_TeamBattleResultNotifyMessage mMsg;
    private SteinTimer mExitTimer;

    private UILabel m_Win;
    private UILabel m_WinTotal;
    private UILabel m_Inrow;
    private UILabel m_LoseTotal;
    private UILabel m_Lose;

    private static Dictionary<string, int> s_TipParams;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Win":
                m_Win = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "WinTotal":
                m_WinTotal = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Inrow":
                m_Inrow = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LoseTotal":
                m_LoseTotal = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Lose":
                m_Lose = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "PANEL":
                mPanel = widget.widgetGo;
                break;
            case "WIN":
                mWin = widget.widgetGo;
                break;
            case "FAIL":
                mFail = widget.widgetGo;
                break;
            case "Time":
                mTime = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LeftScore":
                mLeftKill = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RightScore":
                mRightKill = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LeftContain":
                mLeft = widget as ContainerWidget;
                break;
            case "RightContain":
                mRight = widget as ContainerWidget;
                break;
            case "GROUP":
                mGroup = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "GROUP_NAME":
                mGroupName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LeaveLabel":
                mLeaveLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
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

    public override void OnStart(object param = null)
    {
        // A null param keeps the message from the previous open, so Refresh shows that older
        // result again.
        if (param != null)
        {
            mMsg = param as C1617_TeamBattleResultNotifyMessage;
        }
        // The timer is created and subscribed only when none exists. OnStop sets it back to null,
        // so each open after a stop gets a fresh timer with a single subscription.
        if (mExitTimer == null)
        {
            mExitTimer = SteinTimer.GenerateCountDownTimer();
            mExitTimer.OnSteinTimerEvent += new TimerEvent(HandleOnInstanceTimerEvent);
        }
        mExitTimer.StartTimer(20, 1);
        // Before any timer event fires, the label reads 20 followed by a localized suffix,
        // matching the first value passed to StartTimer.
        mLeaveLabel.text = 20 + ManualLangCommon.GetString(14014);
        CommonTools.ShowOrHideUI(false);
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        StartCoroutine(Refresh());
    }

    public override void OnStop(object param=null)
    {
        if (mExitTimer != null)
        {
            mExitTimer.OnSteinTimerEvent -= new TimerEvent(HandleOnInstanceTimerEvent);
            mExitTimer.StopTimer();
            mExitTimer = null;
        }
        CommonTools.ShowOrHideUI(true);
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // A single WaterResultItem prefab serves both the left and right containers.
        WaterResultItem pPrefab = SteinGeneralUtils.EnsureComponent<WaterResultItem>(Module.LoadGameObject("WaterResultItem"));
        mLeft.SetPrefab(pPrefab);
        mRight.SetPrefab(pPrefab);
    }

    IEnumerator Refresh()
    {
        NGUITools.SetActive(mPanel, false);
        yield return new WaitForSeconds(0.1f);
        NGUITools.SetActive(mPanel, true);
        // Only type 1 counts as a win; every other type shows the fail banner.
        mWin.SetActive(mMsg.type == 1);
        mFail.SetActive(mMsg.type != 1);
        // The change is wrapped in a color tag and parentheses. With totalScore 1200 and
        // changeScore 15 the label reads 1200, the first tag and (+15); with -10 it takes the
        // second tag and (-10). A change of 0 is not greater than 0, so it takes the second tag
        // and shows (0).
        string changeScore = mMsg.selfItem.changeScore > 0 ? "[3b9236](+" + mMsg.selfItem.changeScore : "[c32e00](" + mMsg.selfItem.changeScore;
        m_WinTotal.text = mMsg.selfItem.totalScore + changeScore + ")";
        // The streak label is hidden when winScore is 0 or less, but its text is still set.
        m_Inrow.gameObject.SetActive(mMsg.selfItem.winScore > 0);
        m_Inrow.text = mMsg.selfItem.winScore.ToString();

        string changeScores = mMsg.targetItem.changeScore > 0 ? "[3b9236](+" + mMsg.targetItem.changeScore : "[c32e00](" + mMsg.targetItem.changeScore;
        m_LoseTotal.text = mMsg.targetItem.totalScore + changeScores + ")";
        m_Lose.gameObject.SetActive(mMsg.targetItem.winScore > 0);
        m_Lose.text = mMsg.targetItem.winScore.ToString();

        // Both branches fill the left list from selfItem and the right list from targetItem, so
        // the outcome does not change which side appears where.
        if (mMsg.type == 1)
        {
            mLeft.SetContents(mMsg.selfItem.roleItems.ToArray());
            mLeft.container.Reposition();
            mRight.SetContents(mMsg.targetItem.roleItems.ToArray());
            mRight.container.Reposition();
        }
        else
        {
            mLeft.SetContents(mMsg.selfItem.roleItems.ToArray());
            mLeft.container.Reposition();
            mRight.SetContents(mMsg.targetItem.roleItems.ToArray());
            mRight.container.Reposition();
        }
    }

    /// <summary>
    /// On an OnStart event the leave label shows the seconds left, truncated by the int cast, so
    /// 7.8 shows as 7. On OnEnd the screen exits exactly as if closed by hand.
    /// </summary>
    void HandleOnInstanceTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.OnStart)
        {
            int sec = (int)mExitTimer.LeftTime;
            mLeaveLabel.text = sec + ManualLangCommon.GetString(14014);
        }
        else if (eventType == SteinTimerEvent.OnEnd)
        {
            OnClickClose();
        }
    }

    public void OnClickClose()
    {
        // Closing always sends the map exit request with ID 212 first, whether the call comes from
        // the button or from the countdown's end.
        ProtoMap.C0212_MapExitReqMessage msg = new ProtoMap.C0212_MapExitReqMessage();
        var message = GameServerHelper.GetInstance().GetMessage(212);
        message.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(message);
        SelfClose();
    }

}
