/// <summary>
/// Countdown or endless interval timer, run by SDevidedUpdater on the game's frame update while it
/// counts. StartTimer(time, interval) reports Start, then Tick every interval seconds (every frame
/// for 0) with the time left, and for a countdown End once the time is used up. An endless timer
/// ignores time and ticks until StopTimer. Handlers may stop or restart the timer.
/// </summary>
public class SteinTimer : IHFUpdateListener
{
    public event TimerEvent OnSteinTimerEvent;

    private readonly bool mInfinite;
    private float mTime;
    private float mInterval;
    private float mElapsed;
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
        get { return mInfinite || mTime <= mElapsed ? 0f : mTime - mElapsed; }
    }

    public bool IsCounting
    {
        get { return mCounting; }
    }

    /// <summary>Starts over, dropping what was left of an earlier start.</summary>
    public void StartTimer(float time, float interval = 0f)
    {
        mTime = time;
        mInterval = interval;
        mElapsed = 0f;
        mSinceTick = 0f;
        mCounting = true;
        SDevidedUpdater.AddUpdateListener(this);
        Fire(SteinTimerEvent.Start, time);
    }

    /// <summary>Stops without reporting End.</summary>
    public void StopTimer()
    {
        mCounting = false;
        SDevidedUpdater.RemoveUpdateListener(this);
    }

    /// <summary>Holds the count where it is; StartTimer starts a new one.</summary>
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
        mElapsed += deltaTime;
        mSinceTick += deltaTime;
        if (!mInfinite && mElapsed >= mTime)
        {
            StopTimer();
            Fire(SteinTimerEvent.End, 0f);
            return;
        }
        if (mSinceTick >= mInterval)
        {
            mSinceTick = mInterval > 0f ? mSinceTick - mInterval : 0f;
            Fire(SteinTimerEvent.Tick, LeftTime);
        }
    }

    private void Fire(SteinTimerEvent eventType, float value)
    {
        TimerEvent handler = OnSteinTimerEvent;
        if (handler != null)
        {
            handler(eventType, value);
        }
    }
}
