/*
 * Defines the system-settings module: it registers its five UIs and routes custom commands to the
 * main settings UI. Each UI is registered with an id, a name and a class. Each command is passed
 * on only when the main settings UI is currently open, and it is dropped otherwise.
 */
using UnityEngine;

public class SystemSettingModule : ASteinModuleBase
{
    protected override void RegistUIs()
    {
        //添加UI
        this.RegistUI(new UIRegisttryData(XBModuleDefine.DefineSystemSetting.UI_MAIN, typeof(SystemSettingUI).Name, typeof(SystemSettingUI)));
        this.RegistUI(new UIRegisttryData(XBModuleDefine.DefineSystemSetting.UI_VIEW, typeof(ViewSelectUI).Name, typeof(ViewSelectUI)));
        this.RegistUI(new UIRegisttryData(XBModuleDefine.DefineSystemSetting.UI_LOG, typeof(ShowLogUI).Name, typeof(ShowLogUI)));
        // These two UIs are registered under the names "LanguageSwicthUI" and "BindAccountUI"
        // rather than their class names, so those names must match their assets.
        this.RegistUI(new UIRegisttryData(XBModuleDefine.DefineSystemSetting.UI_LANGUAGE, "LanguageSwicthUI", typeof(LanguageSwitchUI)));
        this.RegistUI(new UIRegisttryData(XBModuleDefine.DefineSystemSetting.UI_ACOUNTBIND, "BindAccountUI", typeof(AccountBindUI)));

    }

    //自定义处理操作
    public override void ProcessCustomCommand(int operation, object param)
    {
        // Each case casts `param` with `as`, so a parameter of the wrong type reaches the UI as
        // null instead of throwing here.
        switch (operation)
        {
            case XBModuleDefine.DefineSystemSetting.OP_FORBID_MSG://刷新列表
                {
                    SystemSettingUI ssui = GetOpennedUi(XBModuleDefine.DefineSystemSetting.UI_MAIN) as SystemSettingUI;
                    if (ssui != null)
                    {
                        ssui.RefreshBlackList(param as ProtoFriend.C1207_FriendBlockPanelRespMessage);
                    }
                    break;
                }
            case XBModuleDefine.DefineSystemSetting.OP_FORBID_MSG_REMOVE://删除黑名单
                {
                    SystemSettingUI ssui = GetOpennedUi(XBModuleDefine.DefineSystemSetting.UI_MAIN) as SystemSettingUI;
                    if (ssui != null)
                    {
                        ssui.RemoveFromBlackList(param as ProtoFriend.C1209_FriendBlockRemoveRespMessage);
                    }
                    break;
                }
            // The bind-success command ignores `param`.
            case XBModuleDefine.DefineSystemSetting.OP_BIND_SUCCESS:
                {
                    SystemSettingUI ssui = GetOpennedUi(XBModuleDefine.DefineSystemSetting.UI_MAIN) as SystemSettingUI;
                    if (ssui != null)
                    {
                        ssui.GuestBindSuccess();
                    }
                    break;
                }
        }
    }

    public override int ModuleID
    {
        // This id has to match the MODULE_ID used elsewhere to open or call this module.
        get { return XBModuleDefine.DefineSystemSetting.MODULE_ID; }
    }

    public override string ModuleName
    {
        get
        {
            return "SystemSetting";
        }
    }
}
