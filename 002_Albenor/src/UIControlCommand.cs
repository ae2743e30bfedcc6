
/// <summary>
/// Pooled command that asks a module to open, close or switch one UI: Create takes an instance from
/// the object pool, and Setup sets the UI command type, the target module, the UI index and an
/// optional parameter.
/// </summary>
public class UIControlCommand : AModuleCommandBase
{
    public enum UICommand
    {
        Open,
        Close,
        Switch,
    }

    public UICommand uiCommand;

    public int uiIndex;

    public UIControlCommand() : base()
    { }

    public void Setup(UICommand command, int targetModule, int index, object param = null)
    {
        commandType = CommandType.UI;
        targetModuleID = targetModule;
        uiCommand = command;
        uiIndex = index;
        this.param = param;
    }

    public static UIControlCommand Create(UICommand command, int targetModule, int index, object param = null)
    {
        UIControlCommand cmd = SteinObjectPoolManager.GetFromPool(typeof(UIControlCommand)) as UIControlCommand;
        cmd.Setup(command, targetModule, index, param);
        return cmd;
    }
}
