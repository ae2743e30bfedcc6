/// <summary>
/// Effect ids (prefabs under Effect/) that are played by number. The effect art is not shipped, so
/// these effects have ids of their own here and load as blank placeholders.
/// </summary>
public static class EffectConstant
{
    public const int UI_MASTER_AWARD = 1510111;
}
