/// <summary>
/// An object that SteinObjectPool hands out and takes back: POInit runs as it leaves the pool,
/// POReset as it goes back in; subclasses set up and clear their state in the Internal hooks.
/// </summary>
public abstract class AbstractPoolObject
{
    /// <summary>True while the object is out of the pool.</summary>
    public bool Active { get; private set; }

    public void POInit()
    {
        Active = true;
        InternalPOInit();
    }

    public void POReset()
    {
        Active = false;
        InternalPOReset();
    }

    protected virtual void InternalPOInit()
    {
    }

    protected virtual void InternalPOReset()
    {
    }
}
