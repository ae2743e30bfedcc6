/*
 * Registers ShareUI and ScreenUI under the share module id and routes module commands to whichever
 * of them is open. ScreenUI's close sends OP_BACK_FROM_SCREEN to ShareUI, and OP_LAST_SHARE passes
 * the last share type to ScreenUI.LastShareDown. A command whose target UI is not open is dropped.
 */
using UnityEngine;
using Albenor;

/// <summary>
/// 分享模块
/// </summary>
public class ShareModule : ASteinModuleBase
{

    #region 重写接口
    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            //关闭右边列表
            case XBModuleDefine.DefineShare.OP_BACK_FROM_SCREEN:
                ShareUI openShareUI = this.GetOpennedUi(XBModuleDefine.DefineShare.UI_MAIN) as ShareUI;
                if (openShareUI != null)
                {
                    openShareUI.BackFromScreen();
                }
                break;

            //To分享模块 获取最后一次分享的类型
            case XBModuleDefine.DefineShare.OP_LAST_SHARE:
                ScreenUI openScreenUI = this.GetOpennedUi(XBModuleDefine.DefineShare.UI_SCREEN) as ScreenUI;
                if (openScreenUI != null)
                {
                    // A non-string param arrives as null, which matches no share type and sets no
                    // flag.
                    openScreenUI.LastShareDown(param as string);
                }
                break;
        }
    }

    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineShare.UI_MAIN, "ShareUI", typeof(ShareUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineShare.UI_SCREEN, "ScreenUI", typeof(ScreenUI), false));
    }
    public override int ModuleID { get { return XBModuleDefine.DefineShare.MODULE_ID; } }
    public override bool UnLoadWhenCloseAll { get { return true; } }
    public override bool LoadAssetbundleAll { get { return true; } }
    public override string ModuleName { get { return "Share"; } }
    #endregion
}
