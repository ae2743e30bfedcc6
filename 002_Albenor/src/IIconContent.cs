/// <summary>
/// What a UIIcon shows: its icon, its button index and its cooldown.
/// </summary>
public interface IIconContent
{
    int IconRes { get; }

    int Index { get; }

    bool HaveCD { get; }

    /// <summary>Fraction of the cooldown still left, 0 when ready.</summary>
    float CDProgress { get; }
}
