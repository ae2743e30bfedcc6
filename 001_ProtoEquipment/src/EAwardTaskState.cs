/// <summary>
/// A reward row's buttonType as the server sends it: 0 not reached yet, 1 claimed, 2 ready to
/// claim (the same values the achievement and online reward rows read).
/// </summary>
public enum EAwardTaskState
{
    NotEligible = 0,
    Complete = 1,
    PickUp = 2,
}
