/// <summary>
/// What BrushManDataManager.UpdateFushenGrid does to a chip: take it out of its grid (0) or slot it.
/// </summary>
public enum ActionType
{
    UnPossessed = 0,
    Possessed = 1,
}
