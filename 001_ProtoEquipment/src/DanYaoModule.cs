/*
 * Registers the elixir panel as UI 0 of this module and turns custom command 10 into a redraw of
 * that panel from DanYaoManager's current data; other operations, or the command arriving while
 * the panel is closed, do nothing.
 */
using UnityEngine;
public class DanYaoModule : ASteinModuleBase
{
    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineDanYao.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "Danyao";
        }
    }
    public override void ProcessCustomCommand(int operation, object param)
    {
        DanYaoMainUI danyao =GetOpennedUi(0) as DanYaoMainUI;
        switch (operation)
        {
            case 10:
                if (danyao != null)
                {
                    danyao.RefreshContents(DanYaoManager.GetInstance().data);
                }
                break;
        }
    }   
    
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(0, "DanYaoUI", typeof(DanYaoMainUI), false));
    }
}
