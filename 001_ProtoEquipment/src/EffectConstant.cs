/// <summary>
/// Effect ids (prefabs under Effect/) that are played by number. Each is played by its id
/// as text (ParticleEffectProxy.Play).
/// </summary>
public static class EffectConstant
{
    public const int UI_MASTER_AWARD = 1510111;
}
