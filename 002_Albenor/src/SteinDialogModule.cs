/*
 * Dialog module that registers six dialog windows under the ids AlertHelper opens: 0 toast, 1 to 3
 * alerts with one, two or three buttons, 4 loading, 5 sprite toast. Custom commands 5 and 6 push
 * another item into an already open toast or sprite toast window; if that window is not open the
 * command does nothing.
 */
using UnityEngine;

public class SteinDialogModule : ASteinModuleBase
{
    public override void ProcessCustomCommand(int operation, object param)
    {
        // Operation codes other than 5 and 6 are ignored.
        switch (operation)
        {
            case 5:
                ToastDialogUI mUI = GetOpennedUi(0) as ToastDialogUI;
                if (mUI != null)
                {
                    mUI.PopItem(param);
                }
                break;
            case 6:
                ToastSpriteUI mSprUI = GetOpennedUi(5) as ToastSpriteUI;
                if (mSprUI != null)
                {
                    mSprUI.PopItem(param);
                }
                break;
        }
    }

    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(0, "Toast", typeof(ToastDialogUI)));
        RegistUI(new UIRegisttryData(1, "SingleBtnDialog", typeof(SingleBtnDialogUI)));
        RegistUI(new UIRegisttryData(2, "TwoBtnDialog", typeof(TwoBtnDialogUI)));
        RegistUI(new UIRegisttryData(3, "ThreeBtnDialog", typeof(ThreeBtnDialogUI)));
		RegistUI(new UIRegisttryData(4, "Loading", typeof(LoadingDialogUI)));
        RegistUI(new UIRegisttryData(5, "ToastSprite", typeof(ToastSpriteUI)));
    }

	public override int ModuleID { get { return SteinModuleCommon.BUILDIN_MODULE_DIALOG; } }
	public override string ModuleName { get { return "Dialog"; } }
	public override bool LoadAssetbundleAll{ get { return true; } }
	public override bool UnLoadWhenCloseAll { get { return false; } }
}
