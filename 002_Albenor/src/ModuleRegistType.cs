/// <summary>
/// How a module registration row registers (set in the data).
/// </summary>
public enum ModuleRegistType
{
}
