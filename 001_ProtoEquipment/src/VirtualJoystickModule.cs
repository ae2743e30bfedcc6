/*
 * Routes joystick commands to the on-screen joystick window, which is registered under the UI_MAIN
 * id and looked up again by that same id on each command. Every operation casts param to the type
 * its UI method takes, so callers must send the matching type.
 */
using System.Collections.Generic;

/// <summary>
/// Module 2: the on-screen joystick and skill buttons (VirtualJoystickUI). Its operations hand the
/// callers' values to the open UI.
/// </summary>
public class VirtualJoystickModule : ASteinModuleBase
{
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineVirtualJoystick.UI_MAIN, "VirtualJoystickUI", typeof(VirtualJoystickUI)));
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        VirtualJoystickUI ui = GetOpennedUi(XBModuleDefine.DefineVirtualJoystick.UI_MAIN) as VirtualJoystickUI;
        // While the window is closed the command is dropped, not kept for later, so a command sent
        // before the window opens has no effect.
        if (ui == null)
        {
            return;
        }
        switch (operation)
        {
            case XBModuleDefine.DefineVirtualJoystick.OP_UPDATE_BUTTONS:
                // param must be a List<IIconContent>; any other type makes the cast throw
                // InvalidCastException.
                ui.UpdateButtonIcon((List<IIconContent>)param);
                break;
            case XBModuleDefine.DefineVirtualJoystick.OP_UPDATE_ONE_BUTTON_ICON:
                // param carries both the button index and its new icon content.
                IconUpdateItem item = (IconUpdateItem)param;
                ui.UpdateButtonIcon(item.index, item.content);
                break;
            case XBModuleDefine.DefineVirtualJoystick.OP_ShowOrHideSkillObj:
                // Unboxing a null or non-bool param throws, as do the other (bool) and (int) cases
                // below.
                ui.ShowOrHideSKillObj((bool)param);
                break;
            case XBModuleDefine.DefineVirtualJoystick.OP_DefaultSkillGuide:
                ui.ShowSkillGuide((int)param);
                break;
            case XBModuleDefine.DefineVirtualJoystick.OP_DefaultMoveGuide:
                // This case and OP_DisableMove ignore param.
                ui.ShowMoveGuide();
                break;
            case XBModuleDefine.DefineVirtualJoystick.OP_ShowOrHideJumpObj:
                ui.ShowOrHideJumpSkillObj((bool)param);
                break;
            case XBModuleDefine.DefineVirtualJoystick.OP_ShiftSkillGuide:
                ui.ShowShiftSkillGuide((int)param);
                break;
            case XBModuleDefine.DefineVirtualJoystick.OP_SKillUnlock:
                ui.PlaySkillUnlockEff((string)param);
                break;
            case XBModuleDefine.DefineVirtualJoystick.OP_DisableMove:
                ui.DisAbleMove();
                break;
            case XBModuleDefine.DefineVirtualJoystick.OP_ShowHideAll:
                ui.ShowHideAll((bool)param);
                break;
            case XBModuleDefine.DefineVirtualJoystick.OP_ShowOrHideSkillRoot:
                ui.ShowOrHideSKillRoot((bool)param);
                break;
            case XBModuleDefine.DefineVirtualJoystick.OP_ShowHideControl:
                ui.ShowHideControl((bool)param);
                break;
        }
    }

    /// <summary>
    /// The module is known by this id; ModuleName is its text name.
    /// </summary>
    public override int ModuleID { get { return XBModuleDefine.DefineVirtualJoystick.MODULE_ID; } }

    public override string ModuleName { get { return "VirtualJoystick"; } }
}
