/*
 * Runs the progress panel for a square dance session. OnStart reads the duration and start time
 * from the NavSession parameter and starts a one-second countdown that shows the remaining minutes
 * and closes the panel when it finishes. The invite button sends a request and starts a separate
 * sixty-second cooldown, which masks the button and counts down on its label. mAnimPrepare hides
 * the remaining-time text while the preparation message is shown. The timers stop in OnStop, and
 * the attribute subscription made in OnOpenComplete is removed in OnCloseComplete.
 */
using ProtoSquareDance;
using Albenor.Commons.Network;
using UnityEngine;

public class SquareDanceProgressUI : ASteinUIBase
{
    public override string DefaultLayer { get { return "under_main"; } }

    public override string Displayer { get { return "Main"; } }

    private ButtonWidget mLeaveBtn;
    private ButtonWidget mInviteBtn;
    private UILabel mRemainTimeLabel;
    private UILabel mInviteLabel;
    private GameObject mInviteMask;

    /// <summary>
    /// Cooldown length in timer ticks; the timers here tick once per second, so this is sixty
    /// seconds.
    /// </summary>
    private const int INVITE_CDTIME = 60;
    /// <summary>
    /// Seconds left in the dance; each tick subtracts one and the value is clamped at zero.
    /// </summary>
    private int mTotalTime = 0;
    /// <summary>
    /// Seconds left on the invite cooldown; above zero means the invite label should show the
    /// countdown text instead of the ready text.
    /// </summary>
    private int mInviteCDTime = 0;
    private SteinTimer mRemainTimer;
    private SteinTimer mInviteCDTimer;
    private NavSession mDanceSession;
    /// <summary>
    /// Starts true, so ticks do not write the remaining-time label until HideYanWuPrepare or
    /// leaving the dance state clears it.
    /// </summary>
    private bool mAnimPrepare = true;

    public override void OnOpenBegin()
    {

    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        // Widgets are matched by GameObject name, so renaming one in the layout leaves its field
        // null.
        switch (widget.widgetGo.name)
        {
            case "leaveBtn":
                this.mLeaveBtn = widget as ButtonWidget;
                break;
            case "InviteBtn":
                this.mInviteBtn = widget as ButtonWidget;
                break;
            case "remainTimeLabel":
                this.mRemainTimeLabel = (widget as SUILableWidget).lable;
                break;
            case "inviteLabel":
                this.mInviteLabel = (widget as SUILableWidget).lable;
                break;
            case "invitemask":
                this.mInviteMask = widget.widgetGo;
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        NGUITools.SetActive(this.mInviteMask, false);
        mDanceSession = param as NavSession;
        // Remaining seconds are param minus the time elapsed since param2, both read as
        // realtimeSinceStartup values; e.g. param 300 and param2 100 at time 130.4 give
        // floor(269.6) = 269.
        this.mTotalTime = Mathf.FloorToInt((float) mDanceSession.param - (Time.realtimeSinceStartup - (float)mDanceSession.param2));
        StartCountDown();
    }

    public override void OnStop(object param = null)
    {
        base.OnStop(param);

        if(this.mRemainTimer != null)
        {
            this.mRemainTimer.StopTimer();
            this.mRemainTimer = null;
        }
        if (this.mInviteCDTimer != null)
        {
            this.mInviteCDTimer.StopTimer();
            this.mInviteCDTimer = null;
        }
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        RoleCharacter.GetInstance().ActorModel.AttChangeEvt += OnAttChangeText;
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        RoleCharacter.GetInstance().ActorModel.AttChangeEvt -= OnAttChangeText;
        // Cancels the pending delayed call by name so it cannot fire after the panel has closed.
        CancelInvoke("HideYanWuPrepare");
        mAnimPrepare = false;
    }


    private void StartCountDown()
    {
        this.mRemainTimer = SteinTimer.GenerateCountDownTimer();
        this.mRemainTimer.OnSteinTimerEvent += OnRemainTimerInvoke;
        // Ticks once a second for mTotalTime seconds; the Finish event closes the panel.
        this.mRemainTimer.StartTimer(this.mTotalTime, 1);
    }

    private void OnRemainTimerInvoke(SteinTimerEvent eventType, params float[] paramArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.Tick:
                mTotalTime--;
                if (mTotalTime < 0)
                    mTotalTime = 0;

                if (!mAnimPrepare)
                    this.mRemainTimeLabel.text = string.Format(ManualLangCommon.GetString(1000876), Mathf.FloorToInt(mTotalTime / 60f));
                break;
            case SteinTimerEvent.Finish:
                SelfClose();
                break;
        }
    }

    private void OnInvite()
    {
        // Stops any running cooldown before a new one replaces it, so repeated invites restart the
        // sixty seconds rather than run two timers.
        if(this.mInviteCDTimer != null)
        {
            this.mInviteCDTimer.StopTimer();
        }
        this.mInviteCDTimer = SteinTimer.GenerateCountDownTimer();
        this.mInviteCDTimer.OnSteinTimerEvent += OnInviteTimerInvoke;
        this.mInviteCDTime = INVITE_CDTIME;
        this.mInviteCDTimer.StartTimer(this.mInviteCDTime, 1);
        // The mask covers the invite button until the cooldown's Finish event hides it.
        NGUITools.SetActive(this.mInviteMask, true);
    }

    private void OnInviteTimerInvoke(SteinTimerEvent eventType, params float[] paramArray)
    {
        switch (eventType)
        {
            case SteinTimerEvent.Tick:
                this.mInviteCDTime--;
                if (this.mInviteCDTime < 0)
                    this.mInviteCDTime = 0;

                this.mInviteLabel.text = string.Format(ManualLangCommon.GetString(1000879), this.mInviteCDTime);
                break;
            case SteinTimerEvent.Finish:
                this.mInviteLabel.text = ManualLangCommon.GetString(1000878);
                NGUITools.SetActive(this.mInviteMask, false);
                break;
        }
    }

	public void OnLeaveClick()
	{
        C1739_SquareDanceExitReqMessage message = new C1739_SquareDanceExitReqMessage();

        Notification notification = GameServerHelper.GetInstance().GetMessage(1739);
		notification.SetData(message);
		GameServerHelper.GetInstance().SendMessage(notification);  
	}

	public void OnInviteClick()
	{
        C1745_SquareDanceInviteReqMessage message = new C1745_SquareDanceInviteReqMessage();

        Notification notification = GameServerHelper.GetInstance().GetMessage(1745);
        notification.SetData(message);
        GameServerHelper.GetInstance().SendMessage(notification);
        // The cooldown starts as soon as the request is sent, without waiting for a server reply.
        OnInvite();
    }

    public void ShowAnimPrepare()
    {
        mRemainTimeLabel.text = ManualLangCommon.GetString(9049);
        mAnimPrepare = true;
        float startServerTime = Time.realtimeSinceStartup;
        // Integer division rounds the current time up to the next multiple of five seconds; e.g.
        // 12.3 gives CeilToInt(16.3) = 17, 17 / 5 * 5 = 15, so the message hides after 2.7
        // seconds, and a time already on a multiple of five gives zero.
        float endServerTime = Mathf.CeilToInt(startServerTime + 4) / 5 * 5;
        float cdTime = endServerTime - startServerTime;
        CancelInvoke("HideYanWuPrepare");
        // Invoked by name, so this string and the one in OnCloseComplete must match the method
        // name.
        Invoke("HideYanWuPrepare", cdTime);
    }

    void HideYanWuPrepare()
    {
        mAnimPrepare = false;
        // Restores the invite label to the countdown if the cooldown is still running, otherwise
        // to the ready text.
        if (mInviteCDTime > 0)
            this.mInviteLabel.text = string.Format(ManualLangCommon.GetString(1000879), this.mInviteCDTime);
        else
            this.mInviteLabel.text = string.Format(ManualLangCommon.GetString(1000878));
    }

    void OnAttChangeText(int type, int value)
    {
        if (type == XBActorCommon.PropertyDefine.PROPERTY_STATE)
        {
            // Only leaving the square dance state ends the preparation display early; other state
            // changes are ignored.
            if (!RoleCharacter.GetInstance().HaveState((int)ProtoCommon.RoleState.ROLE_STATE_SQUAREDANCE))
            {
                mAnimPrepare = false;
                if (mInviteCDTime > 0)
                    this.mInviteLabel.text = string.Format(ManualLangCommon.GetString(1000879), this.mInviteCDTime);
                else
                    this.mInviteLabel.text = string.Format(ManualLangCommon.GetString(1000878));
            }
        }
    }
}
