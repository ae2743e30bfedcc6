/// <summary>
/// Effect ids (prefabs under Effect/) of the gift box and money-hero result screens. The effect
/// art is not shipped, so these effects have ids of their own here and load as blank placeholders.
/// </summary>
public enum EResCommonUI
{
    ParticleEffectPath_OpenGiftBox = 1510101,
    ParticleEffectPath_OpenGiftTitle = 1510102,
    ParticleEffectPath_MoneyHeroResult = 1510103,
}
