
/// <summary>
/// Pooled command that adds or removes a UI event listener on a module, with add choosing which;
/// Setup is private, so callers fill an instance through Create.
/// </summary>
public class UIEventListenerCommand : AModuleCommandBase
{
    public bool add;

    public IUIEventListener listener;

    public UIEventListenerCommand()
        : base()
    { }

    void Setup(int moduleId, IUIEventListener listener, bool add)
    {
        this.commandType = CommandType.UIEventListener;
        this.targetModuleID = moduleId;
        this.listener = listener;
        this.add = add;
    }

    public static UIEventListenerCommand Create(int moduleId, IUIEventListener listener, bool add)
    {
        UIEventListenerCommand cmd = SteinObjectPoolManager.GetFromPool(typeof(UIEventListenerCommand)) as UIEventListenerCommand;
        cmd.Setup(moduleId, listener, add);
        return cmd;
    }
}
