/*
 * Registers the role module's four UIs and forwards numbered commands to whichever of them is
 * open. Each case looks up one UI by id and does nothing if that UI is not open, so commands sent
 * to a closed window are dropped. Operations 1 and 2 wear or remove a title, and 7 calls
 * OpenCloseGuide on the role background. Operations 8 and 9 refresh the main role view.
 */
using Albenor.Commons.Network;
using UnityEngine;
using ProtoTitle;

#pragma warning disable 1587

/// <summary>
/// 角色模块
/// </summary>
public class LeadingRoleModule : ASteinModuleBase
{
    public override void ProcessCustomCommand(int operation, object param)
    {
        // Operation codes are bare numbers; any value not listed, such as 3 to 6, falls through
        // without effect.
        switch (operation)
        {
            case 1:
                TitleUI mTITLE = GetOpennedUi(XBModuleDefine.DefineLeadingRole.UI_TITLE) as TitleUI;

                if (mTITLE != null)
                {
                    mTITLE.wearTitle(param);
                }
                break;
            case 2:
                TitleUI mTITLEs = GetOpennedUi(XBModuleDefine.DefineLeadingRole.UI_TITLE) as TitleUI;

                if (mTITLEs != null)
                {
                    mTITLEs.removeTitle(param);
                }
                break;
            case 7:
                RoleMainUI roleMain = GetOpennedUi(XBModuleDefine.DefineLeadingRole.UI_BG) as RoleMainUI;
                if (roleMain != null)
                {
                    roleMain.OpenCloseGuide();
                }
                break;
            case 8:
                LeadingRoleUI role = this.GetOpennedUi(XBModuleDefine.DefineLeadingRole.UI_MAIN) as LeadingRoleUI;
                if (role != null)
                {
                    role.RefreshTransit();
                }
                break;
            case 9:
                LeadingRoleUI role1 = this.GetOpennedUi(XBModuleDefine.DefineLeadingRole.UI_MAIN) as LeadingRoleUI;
                if (role1 != null)
                {
                    role1.RefreshHead();
                }
                break;
        }
        
    }

    protected override void RegistUIs()
    {
        this.RegistUI(new UIRegisttryData(XBModuleDefine.DefineLeadingRole.UI_BG, "RoleMainUI", typeof(RoleMainUI)));	
        this.RegistUI(new UIRegisttryData(XBModuleDefine.DefineLeadingRole.UI_MAIN, "ROLE_UI", typeof(LeadingRoleUI)));
        this.RegistUI(new UIRegisttryData(XBModuleDefine.DefineLeadingRole.UI_TITLE, "TitleUIPanel", typeof(TitleUI)));
        // No command case here targets HeadSwitchUI; it gets its data only through its OnStart
        // param.
        this.RegistUI(new UIRegisttryData(XBModuleDefine.DefineLeadingRole.UI_HEAD_SWITCH_UI, "HeadSwitchUI", typeof(HeadSwitchUI)));
    }

    public override int ModuleID
    {
        get { return XBModuleDefine.DefineLeadingRole.MODULE_ID; }
    }

    public override string ModuleName
    {
        get { return "LeadingRole"; }
    }
}
