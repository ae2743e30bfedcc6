/// <summary>
/// Registration record that names a module by id and flags Lua modules.
/// </summary>
public class ModuleRegistData : RegistDataBase
{
    public int moduleId;
    public string moduleName;
    public bool isLua;
}
