namespace CinemaDirector
{
    /// <summary>
    /// What a cut scene element loads: a prefab or an effect.
    /// </summary>
    public enum CutSceneElementResType
    {
        Prefab,
        Effect,
    }
}
