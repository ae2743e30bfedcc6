/// <summary>
/// One attribute row of a companion: its type, current value and the change to the next level.
/// </summary>
public class FellowAttrInfo
{
    public int type;
    public int value;
    public int add;
}
