/// <summary>
/// Countdown or endless interval timer, run by SDevidedUpdater on the game's frame update while it
/// counts. StartTimer(time, interval) reports Tick every interval seconds (every second for 0) with
/// the time left in paramArray[0], and for a countdown End, with no parameters, once the time is
/// used up; a countdown shorter than its interval only reports End. An endless timer ignores time
/// and ticks until StopTimer. A countdown's time is kept by an ITimerTimeupHandler (NormalTimeup,
/// real time). Handlers may stop or restart the timer.
/// </summary>
public class SteinTimer : IHFUpdateListener
{
    private const float DEFAULT_INTERVAL = 1f;

    public event TimerEvent OnSteinTimerEvent;

    private readonly bool mInfinite;
    private readonly ITimerTimeupHandler mTimeup = new NormalTimeup();
    private float mInterval;
    private float mSinceTick;
    private bool mCounting;

    private SteinTimer(bool infinite)
    {
        mInfinite = infinite;
    }

    public static SteinTimer GenerateCountDownTimer()
    {
        return new SteinTimer(false);
    }

    public static SteinTimer GenerateInfinitIntervalTimer()
    {
        return new SteinTimer(true);
    }

    /// <summary>Seconds left of the countdown; 0 once ended or for an endless timer.</summary>
    public float LeftTime
    {
        get { return mInfinite || mTimeup.LeftTime <= 0f ? 0f : mTimeup.LeftTime; }
    }

    public bool IsCounting
    {
        get { return mCounting; }
    }

    /// <summary>Starts over, dropping what was left of an earlier start.</summary>
    public void StartTimer(float time = 0f, float interval = DEFAULT_INTERVAL)
    {
        if (!mInfinite)
        {
            mTimeup.Setup(time);
        }
        mInterval = interval > 0f ? interval : DEFAULT_INTERVAL;
        mSinceTick = 0f;
        mCounting = true;
        SDevidedUpdater.AddUpdateListener(this);
    }

    /// <summary>Stops without reporting End.</summary>
    public void StopTimer()
    {
        mCounting = false;
        SDevidedUpdater.RemoveUpdateListener(this);
    }

    /// <summary>Ends a running count now: stops and reports End, as when its time is used up.</summary>
    public void OnTimeUp()
    {
        if (!mCounting)
        {
            return;
        }
        StopTimer();
        Fire(SteinTimerEvent.End);
    }

    /// <summary>Stops reporting; StartTimer starts a new count.</summary>
    public void Pause()
    {
        StopTimer();
    }

    public void FrameUpdate(float deltaTime)
    {
        if (!mCounting)
        {
            return;
        }
        mSinceTick += deltaTime;
        if (!mInfinite && mTimeup.IsTimeup(deltaTime))
        {
            StopTimer();
            Fire(SteinTimerEvent.End);
            return;
        }
        if (mSinceTick >= mInterval)
        {
            mSinceTick -= mInterval;
            Fire(SteinTimerEvent.Tick, LeftTime);
        }
    }

    private void Fire(SteinTimerEvent eventType, params float[] paramArray)
    {
        TimerEvent handler = OnSteinTimerEvent;
        if (handler != null)
        {
            handler(eventType, paramArray);
        }
    }
}
