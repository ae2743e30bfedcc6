/// <summary>
/// Something that may be busy; it raises OnPendingStateChange when that may have changed.
/// </summary>
public interface IPending
{
    event SteinBoolDele OnPendingStateChange;

    bool HavePending { get; }
}
