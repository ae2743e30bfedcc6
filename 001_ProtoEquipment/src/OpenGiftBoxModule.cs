/// <summary>
/// Module that supplies its id and name and registers two screens: the gift box grid under id 0 and
/// the head unlock screen under id 1. Custom commands look up the open box screen. The box update
/// operation has the same value 1 as the head screen id; the two constants go to different calls.
/// </summary>
public class OpenGiftBoxModule : ASteinModuleBase
{
    public const int OPEN_GIFT_BOX_UI = 0;
    public const int OPEN_HEAD_UI = 1;

    public const int OPRN_BOX_UPDATE = 1;

    public OpenGiftBoxModule()
        : base()
    {
    }

    public override int ModuleID
    {
        get { return XBModuleDefine.DefineOpenGiftBox.MOUDLE_ID; }
    }

    public override string ModuleName
    {
        get { return "OPenGiftBox"; }
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        OpenGiftBoxUI ui = this.GetOpennedUi(OPEN_GIFT_BOX_UI) as OpenGiftBoxUI;        
        switch (operation)
        {
            case OPRN_BOX_UPDATE:
                {
                }break;                
        }
    }

    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(OPEN_GIFT_BOX_UI, "OPenGiftBoxUI", typeof(OpenGiftBoxUI)));
        RegistUI(new UIRegisttryData(OPEN_HEAD_UI, "OpenHeadUI", typeof(OpenHeadUI)));
    }
}
