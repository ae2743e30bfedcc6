/// <summary>
/// UI resources named by index; WordEnd is the effect that ends the word-tracing game, played by
/// ParticleEffectProxy as "Effect/&lt;value&gt;". The effect art is not part of the project.
/// </summary>
public enum ResourceIndex
{
    WordEnd,
}
