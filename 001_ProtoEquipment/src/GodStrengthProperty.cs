/// <summary>
/// One god-strengthening attribute of an equipment piece: its quality, attribute type and value.
/// </summary>
public class GodStrengthProperty
{
    public int quality;
    public int type;
    public int value;
}
