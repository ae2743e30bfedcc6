/// <summary>
/// Particle effect ids that the tomb king 1v1 screens play (ParticleEffectProxy.Play takes the id
/// as text). They are numbered after the tomb king screens' own effects
/// 26242 and 26243.
/// </summary>
public enum EnumParticleEffect
{
    LEFT_RIGHT = 26244,
    ChangeSceneEffect = 26245,
}
