namespace Albenor
{
    /// <summary>
    /// Quality levels, lowest first; the screen-quality setting is cast to it.
    /// </summary>
    public enum SteinQualityLevel
    {
        Level0 = 0,
        Level1,
        Level2,
        Level3,
        Level4,
    }
}
