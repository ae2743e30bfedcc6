/// <summary>
/// Idle poses for AnimIdleActionDo; the animator reads the type as type / 10 (1 gives 0.1).
/// </summary>
public enum IdleActionType
{
    SIT = 1,
    SLEEP = 2,
    MINING = 3,
}
