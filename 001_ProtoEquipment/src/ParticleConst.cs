/// <summary>
/// Effects that screens play by ParticleEffectProxy as "Effect/&lt;value&gt;", grouped by where they
/// are used. The effect art is not part of the project, so the values only keep the effects apart.
/// </summary>
public static class ParticleConst
{
    public enum GeneralForBuilding
    {
        AreaPropertyRootEffectID,
    }

    public enum TreasureBoxEffect
    {
        TreasureBoxOpenEffectId,
    }
}
