/*
 * Describes one UI at runtime by index, name, C# type and a Lua flag that defaults to false.
 */
using System;
public class UIRegisttryData
{
    public int uiIndex;
    public Type uiType;
    public string uiName;
    public bool isLua;

    public UIRegisttryData(int uiIndex, string uiName, Type uiType,bool isLua = false)
    {
        this.uiIndex = uiIndex;
        this.uiType = uiType;
        this.uiName = uiName;
        this.isLua = isLua;
    }
}
