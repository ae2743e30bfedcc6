/// <summary>
/// The VIP blessing of a level: not open yet, open and not claimed, or already claimed.
/// </summary>
public enum EnumBlessingState
{
    NotOpen = 0,
    Unclaimed = 1,
    Already = 2,
}
