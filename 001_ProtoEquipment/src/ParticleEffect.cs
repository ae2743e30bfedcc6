/// <summary>
/// Effect ids of the god weapon bless result; callers pass them to ParticleEffectProxy.Play as text.
/// </summary>
public static class ParticleEffect
{
    public const int BLESS_SUCC = 23405;
    public const int BLESS_FAILED = 23406;
}
