/*
 * Shows a fight result panel and then leaves the map. OnStart keeps the result message and hides
 * the shared UI. OnOpenComplete shows the win sprite when resultType is 1, or the failure sprite
 * otherwise, along with the fight time and score. It also starts a 7-step exit countdown. When the
 * countdown reaches zero, or the player clicks after the first two steps, OnClickClose closes the
 * battle UI, sends a map exit request and closes this panel.
 */
using ProtoArena;
using ProtoMap;
using Albenor.Commons.Network;
using UnityEngine;

public class Server1v1Result : ASteinUIBase
{
    //失败，时间，积分，，退出倒计时
    private UISprite mWin;
    private UISprite mFailure;
    private UILabel mInfo;
    /// <summary>
    /// Shows the seconds left before the automatic exit.
    /// </summary>
    private UILabel mTimeout;
    private UILabel mScore;
    private SteinTimer mExitTimeout;
    private GameObject mPanel;

    private ProtoArena.C0696_ArenaDark1v1ResultNotifyMessage mMsg0696;

    //-----------------callbacks ------- begin

    /**
     * 公用
     */
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "PANEL":
                this.mPanel = widget.widgetGo;
                break;
            case "WIN":
                this.mWin = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "FAILURE":
                this.mFailure = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "TIME":
                this.mInfo = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "SCORE":
                this.mScore = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "TIMEOUT":
                this.mTimeout = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnStart(object param = null)
    {
        this.mMsg0696 = param as ProtoArena.C0696_ArenaDark1v1ResultNotifyMessage;
        CommonTools.ShowOrHideUI(false);
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        this.UpdateResultPanel();
    }

    public override void OnStop(object param = null)
    {
        CommonTools.ShowOrHideUI(true);
        if (this.mExitTimeout != null)
        {
            this.mExitTimeout.OnSteinTimerEvent -= this.RefreshTimeout;
            this.mExitTimeout.StopTimer();
            this.mExitTimeout = null;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    /// <summary>
    /// Both a TurnOver at zero and the Completed event lead to OnClickClose, so the exit happens
    /// even if the zero tick is missed.
    /// </summary>
    private void RefreshTimeout(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.TurnOver)
        {
            int second = (int)this.mExitTimeout.LeftTime;
            this.mTimeout.text = second + ManualLangCommon.GetString(29006, false);
            if (this.mExitTimeout.LeftTime <= 0)
            {
                this.OnClickClose();
            }
        }
        else if (eventType == SteinTimerEvent.Completed)
        {
            this.OnClickClose();
        }
    }

    /// <summary>
    /// Requires a C0696 message from OnStart, since its resultType, time and score are read
    /// directly.
    /// </summary>
    private void UpdateResultPanel()
    {
        NGUITools.SetActive(this.mPanel, true);
        if (this.mMsg0696.resultType == 1)
        {
            this.mWin.gameObject.SetActive(true);
            this.mFailure.gameObject.SetActive(false);
        }
        else
        {
            this.mWin.gameObject.SetActive(false);
            this.mFailure.gameObject.SetActive(true);
        }

        // Created once and reused, so the handler is attached a single time.
        if (this.mExitTimeout == null)
        {
            this.mExitTimeout = SteinTimer.GenerateCountDownTimer();
            this.mExitTimeout.OnSteinTimerEvent += this.RefreshTimeout;
        }
        // The label shows 7 at once, matching the countdown start.
        this.mExitTimeout.StartTimer(7, 1);
        this.mTimeout.text = 7 + ManualLangCommon.GetString(29006, false);
        this.mInfo.text = ManualLangCommon.GetString(350010, false) + StringUtils.GetTimeStr(this.mMsg0696.time, false, false, true, true);
        this.mScore.text = ManualLangCommon.GetString(310, true) + this.mMsg0696.score;
    }

    /// <summary>
    /// Requires UpdateResultPanel to have created the timer. Clicks are ignored while more than 5
    /// remain: started at 7, a value of 6 returns, and 5 or less proceeds.
    /// </summary>
    public void OnClickClose()
    {
        if (mExitTimeout.LeftTime > 5f)
        {
            return;
        }

        // Order matters: the battle UI closes, the map exit request goes out, and only then does
        // this panel close itself.
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_BATTLE_1V1);

        ProtoMap.C0212_MapExitReqMessage msg = new ProtoMap.C0212_MapExitReqMessage();
        Albenor.Commons.Network.Notification send = GameServerHelper.GetInstance().GetMessage(212);
        send.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(send);
        SelfClose(null);
    }
}
