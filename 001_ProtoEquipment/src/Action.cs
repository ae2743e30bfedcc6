/// <summary>
/// Defines an action lifecycle of Start, Update, Stop and started/finished queries. ActionBase
/// keeps the two flags: Start sets started and clears finished, Stop goes through OnStop to clear
/// both, and Finish runs the OnFinish hook before marking the action finished.
/// </summary>
public abstract class IAction
{
    public abstract void Start();
    public abstract void Update();
    public abstract void Stop();
    public abstract bool IsFinished();
    public abstract bool IsStarted();
}

public abstract class ISkillAction : IAction
{

}

public abstract class ActionBase : IAction
{
    protected bool isStarted = false;

    private bool finished = false;

    public override void Start()
    {
        isStarted = true;
        finished = false;
    }

    public override void Update()
    {
    }


    public override void Stop()
    {
        OnStop();
    }

    protected virtual void OnStop()
    {
        isStarted = false;
        finished = false;
    }

    public override bool IsStarted()
    {
        return isStarted;
    }

    public override bool IsFinished()
    {
        return finished;
    }

    /// <summary>
    /// OnFinish runs while IsFinished still reports false.
    /// </summary>
    public virtual void Finish()
    {
        OnFinish();
        finished = true;
    }

    protected virtual void OnFinish()
    { }

    public virtual void Release()
    { }

    public virtual void PreLoad()
    { }
}
