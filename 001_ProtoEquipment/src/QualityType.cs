/// <summary>
/// Item quality, 0 to 7, in the order of CommonTools.GetColorByQuality's colours.
/// </summary>
public enum QualityType
{
    White = 0,
    Green = 1,
    Blue = 2,
    Purple = 3,
    Yellow = 4,
    Red = 5,
    Pink = 6,
    Gold = 7,
}
