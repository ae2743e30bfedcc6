/// <summary>
/// Kind of a revive option, as the server numbers it (ReviveItem.type).
/// </summary>
public enum ReliveType
{
}
