/// <summary>
/// Makes the preview units that UIs show (a model, an effect): AddUnit builds one, sets it up with
/// its data and hands it to RenderTextureMngr under its name; RemoveUnit takes it away and frees it.
/// </summary>
public class UIRenderTextureMngr
{
    private static UIRenderTextureMngr _instance;

    public static UIRenderTextureMngr Instance()
    {
        if (_instance == null)
            _instance = new UIRenderTextureMngr();
        return _instance;
    }

    public void Startup()
    {
        RenderTextureMngr.Instance().Startup();
    }

    public void Terminal()
    {
        RenderTextureMngr.Instance().Terminate();
    }

    public T AddUnit<T>(object data) where T : RenderTextureUnit, new()
    {
        T unit = new T();
        unit.Setup(data);
        RenderTextureMngr.Instance().Add(unit);
        return unit;
    }

    public void RemoveUnit(RenderTextureUnit unit)
    {
        if (unit == null)
            return;
        RenderTextureMngr.Instance().Remove(unit);
        unit.Destroy();
    }
}
