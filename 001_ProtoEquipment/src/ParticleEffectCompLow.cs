/// <summary>
/// ParticleEffectComp on a model shown at the low effect quality (dialog and talk previews); the
/// callers use it alike: RecaculateAll after the model's children are rescaled.
/// </summary>
public class ParticleEffectCompLow : ParticleEffectComp
{
}
