/// <summary>
/// Base class for the client's top-level states. Deactivation records the pause flag and the real
/// time since startup. Reactivation clears only the flag, so PauseTime still holds the last
/// deactivation time.
/// </summary>
public abstract class AClientMainStateBase : SteinState<SteinGameCore, SteinGameCore.CORE_STATE>
{
    protected float mPauseTime;
    protected bool mPause;

	protected AClientMainStateBase() {}

    public virtual void OnAppWillTerimnate()
    { }

    public virtual void OnAppWillDeactive()
    {
        mPause = true;
        mPauseTime = UnityEngine.Time.realtimeSinceStartup;
    }

    public float PauseTime
    {
        get { return mPauseTime; }
    }

    public bool IsPause
    {
        get { return mPause; }
    }

    public virtual void OnAppDidBecomeActive()
    {
        mPause = false;
    }

    public virtual void RestartGame()
    {
    }
}
