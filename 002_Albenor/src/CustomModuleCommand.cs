/*
 * Builds a custom-operation command for one module: Create takes an instance from the object pool,
 * and Setup stamps it with the Custom type, the target module id, the operation code and an
 * optional payload.
 */
using System;
public class CustomModuleCommand : AModuleCommandBase
{
    public int operation;

    /// <summary>
    /// Direct construction gives a compiler warning, because Create is the path that fills the
    /// fields.
    /// </summary>
    [Obsolete("Use static Create method instead,this constructor is for internal use")]
    public CustomModuleCommand() : base()
    {
    }

    public void Setup(int targetModule, int operation, object param = null)
    {
        commandType = CommandType.Custom;
        targetModuleID = targetModule;
        this.operation = operation;
        this.param = param;
    }

    public static CustomModuleCommand Create(int targetModule, int operation, object param = null)
    {
        CustomModuleCommand pCommand = SteinObjectPoolManager.GetFromPool(typeof(CustomModuleCommand)) as CustomModuleCommand;
        pCommand.Setup(targetModule, operation, param);
        return pCommand;
    }
}
