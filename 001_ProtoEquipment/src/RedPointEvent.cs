/// <summary>
/// Red point ids that screens switch on and off through RedPointSystem.OnRedPointNomrmalChange.
/// </summary>
public static class RedPointEvent
{
    public const int GOD_WEAPON_BLESS = 94;
}
