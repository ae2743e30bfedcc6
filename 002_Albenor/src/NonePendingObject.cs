/// <summary>
/// An IPending whose HavePending is always false and whose event is never raised here.
/// </summary>
public class NonePendingObject : IPending {
    public event SteinBoolDele OnPendingStateChange;
    public bool HavePending { get { return false; } }
}
