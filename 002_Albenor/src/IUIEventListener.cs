/// <summary>
/// Told by a module when one of its UIs comes to the foreground or goes to the background.
/// </summary>
public interface IUIEventListener
{
    void OnUIEnterForground(int moduleId, int uiIndex);

    void OnUIEnterbackground(int moduleId, int uiIndex);
}
