/// <summary>
/// An object that SteinObjectPool hands out and takes back: POInit runs as it leaves the pool,
/// POReset as it goes back in; subclasses set up and clear their state in the Internal hooks.
/// </summary>
public abstract class AbstractPoolObject
{
    public void POInit()
    {
        InternalPOInit();
    }

    public void POReset()
    {
        InternalPOReset();
    }

    protected virtual void InternalPOInit()
    {
    }

    protected virtual void InternalPOReset()
    {
    }
}
