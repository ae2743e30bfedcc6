/// <summary>
/// An abstract input source: SteinInputManager forwards axis, button and rotate queries to it and
/// updates it each frame. Release is a hook with an empty default.
/// </summary>
public abstract class SteinInputHandler
{
    public virtual void Release()
    {
    }

    public abstract float GetAxis(string name);

    public abstract bool GetButton(string name);

    public abstract bool IsRotate();

    public abstract void Update(float delta);
}
