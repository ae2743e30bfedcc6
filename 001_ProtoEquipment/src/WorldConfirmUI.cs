
/// <summary>
/// Full-screen, scale-animated dialog that confirms a world-map transfer. OnStart puts the map text
/// passed as param into a localized format string in the TransInfo label. Confirm asks the small
/// map module to run OP_SEND_TRANS, so the open WorldMapUI sends the transfer for the map it stored
/// on click, and then the dialog closes; close only closes.
/// </summary>
public class WorldConfirmUI : ASteinUIBase
{
    private UILabel transInfoLbl;
    private UILabel consumeLbl;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Only label widgets are looked at, and their names decide which label field is set.
        switch (widget.data.type)
        {
            case SteinUIWidgetType.Lable:
                switch (widget.widgetGo.name)
                {

                    case "TransInfoLabel":
                        transInfoLbl = (widget as SUILableWidget).lable;
                        break;
                    case "consumeLabel":
                        consumeLbl = (widget as SUILableWidget).lable;
                        break;
                }
                break;
        }
    }

    public void CloseBtnOnClick()
    {
        SelfClose(null);
    }
    public void ConfirmBtnOnClick()
    {
        // The module forwards this to WorldMapUI only if that UI is open; otherwise nothing is
        // sent.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSmallMap.MODULE_ID, XBModuleDefine.DefineSmallMap.OP_SEND_TRANS, null);
        SelfClose(null);
    }
    protected override void ManualAssembleUI()
    {

        base.ManualAssembleUI();
    }

    public override bool FullScreen
    {
        get { return true; }
    }
    public override string DefaultLayer
    {
        get { return "main"; }
    }
    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }
    public override UIAnimatorType OpenAnim
    {
        get
        {
            return UIAnimatorType.Scale;
        }
    }

    public override void OnStart(object param)
    {
        if (param != null)
        {
            // A non-string param throws InvalidCastException; a null param leaves the label as it
            // was.
            var transInfo = (string)param;
            transInfoLbl.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(410), "[7B4051]" + transInfo + "[-]");
        }
    }
    public override void OnOpenBegin()
    {
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnStop(object param)
    {
    }
    public override void OnCloseBegin()
    {
        base.OnCloseBegin();
    }
}
