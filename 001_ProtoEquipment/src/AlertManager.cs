/// <summary>
/// Opens alert dialogs from ready AlertData and keeps whether the reconnect dialog is showing, so
/// that a second network error opens no second dialog (SingleBtnDialogUI clears it on close).
/// </summary>
public class AlertManager
{
    // The alert module and its dialogs, as AlertHelper opens them.
    private const int ALERT_MODULE_ID = 1000;
    private const int UI_TEXT = 0;
    private const int UI_SINGLE_BTN = 1;
    private const int UI_TWO_BTN = 2;
    private const int UI_THREE_BTN = 3;

    private static AlertManager _instance;

    public bool ShowReconnectDialog;

    private AlertManager()
    {
    }

    public static AlertManager GetInstance()
    {
        if (_instance == null)
            _instance = new AlertManager();
        return _instance;
    }

    public void Startup()
    {
        ShowReconnectDialog = false;
    }

    public void Terminate()
    {
        ShowReconnectDialog = false;
    }

    /// <summary>
    /// The type picks the dialog; an open one of that kind is closed first, so the new data replaces
    /// it. A type without a dialog opens nothing.
    /// </summary>
    public void ShowAlert(AlertData data)
    {
        int uiIndex;
        switch (data.alertType)
        {
            case AlertType.SingleBtn:
                uiIndex = UI_SINGLE_BTN;
                break;
            case AlertType.TwoBtn:
                uiIndex = UI_TWO_BTN;
                break;
            case AlertType.ThreeBtn:
                uiIndex = UI_THREE_BTN;
                break;
            case AlertType.Text:
                uiIndex = UI_TEXT;
                break;
            default:
                return;
        }
        SteinModuleManager.GetInstance().CloseUI(ALERT_MODULE_ID, uiIndex);
        SteinModuleManager.GetInstance().OpenUI(ALERT_MODULE_ID, uiIndex, data);
    }
}
