/// <summary>
/// Effect ids (prefabs under Effect/) of the gift box and money-hero result screens. Each is
/// played by its id as text (ParticleEffectProxy.Play).
/// </summary>
public enum EResCommonUI
{
    ParticleEffectPath_OpenGiftBox = 1510101,
    ParticleEffectPath_OpenGiftTitle = 1510102,
    ParticleEffectPath_MoneyHeroResult = 1510103,
}
