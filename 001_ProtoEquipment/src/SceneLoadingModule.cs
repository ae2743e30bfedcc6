/*
 * Module that registers the loading screen and the finger touch overlay, stays loaded when all
 * modules close, and reports true for LoadAssetbundleAll. Custom operation 1 forwards its
 * parameter to the open FingerTouchUI's RefreshDragItem. All other operation codes are ignored.
 */
using UnityEngine;

public class SceneLoadingModule : ASteinModuleBase
{
    #region Override properties and methods

    public override int ModuleID
    {
        get { return XBModuleDefine.DefineSceneLoading.MODULE_ID; }
    }

    public override bool UnLoadWhenCloseAll
    {
        get
        {
            return false;
        }
    }

    public override bool LoadAssetbundleAll
    {
        get
        {
			return true;
        }
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            case 1:
                {
                    FingerTouchUI lfingerUi = GetOpennedUi(XBModuleDefine.DefineSceneLoading.FINER_TOUCH_UI) as FingerTouchUI;
                    if (lfingerUi != null)
                    {
                        // A parameter that is not an ItemDragController becomes null through "as",
                        // and RefreshDragItem then destroys the drag copy. If the overlay is not
                        // open the call is dropped.
                        lfingerUi.RefreshDragItem(param as ItemDragController);
                    }
                }
                break;
        }
    }

    public override string ModuleName
    {
        get { return "SceneLoading"; }
    }

    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineSceneLoading.UI_MAIN, "SceneLoadingUI", typeof(SceneLoadingUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineSceneLoading.FINER_TOUCH_UI, "finger_touch_ui", typeof(FingerTouchUI), false));
    }
    #endregion
}
