/// <summary>
/// Registration record that places a UI index and name under its owner module.
/// </summary>
public class UIRegistData : RegistDataBase
{
    public int ownerModuleId;
    public int uiIndex;
    public string uiName;
    public bool isLua;
}
