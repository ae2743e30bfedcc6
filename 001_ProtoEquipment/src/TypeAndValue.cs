/// <summary>
/// One token reward of an equipment smelt: the token type and how much of it.
/// </summary>
public class TypeAndValue
{
    public int attriType;
    public int attriValue;

    public TypeAndValue(int type, int value)
    {
        attriType = type;
        attriValue = value;
    }
}
