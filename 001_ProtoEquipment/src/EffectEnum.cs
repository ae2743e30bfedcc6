/// <summary>
/// UI effects of the quest small games, played by ParticleEffectProxy as "Effect/&lt;value&gt;".
/// The effect art is not part of the project, so the values only keep the effects apart.
/// </summary>
public enum EffectEnum
{
    transsucess,
    claim2_small_game_effect,
    claim2_small_game_text,
    claim2_small_game_text2,
}
