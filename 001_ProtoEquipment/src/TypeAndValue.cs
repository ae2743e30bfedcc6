using System;

/// <summary>
/// A token type and an amount, such as one resource reward of a smelt.
/// </summary>
[Serializable]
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
