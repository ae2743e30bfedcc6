/*
 * Client main state for in-game play. It manages the HUD, the blurred backdrop behind full-screen
 * UIs, and the teardown when the scene is left. OnEnter starts the scene managers, allocates a
 * half-resolution render texture and subscribes to the module UI open and close events. The two
 * handlers track open UIs in two sets and call ChangeScreenBlur when a set goes from empty to
 * non-empty or back. Blurring sends the main camera's output into the texture, and two frames
 * later Update switches the cameras off. OnExit unsubscribes, closes HUD pieces, resets player and
 * manager state and frees the texture.
 */
using System;
using System.Collections.Generic;
using ProtoMap;
using Albenor.Commons;
using UnityEngine;
using UnityEngine.Rendering;
using UnityStandardAssets.ImageEffects;

public class SGameStateBattle : AClientMainStateBase
{
    /// <summary>
    /// Created on the first GetInstance call. The private constructor leaves GetInstance as the
    /// only way to get an instance.
    /// </summary>
    private static SGameStateBattle _instance = null;

    /// <summary>
    /// Seconds gathered toward the next CallTssReport, which Update sends every 2 seconds.
    /// </summary>
    private float UpdateTsdkTime;

    /// <summary>
    /// Half-screen texture the main camera renders into while blurred; the character HUD module
    /// also receives it. Allocated in OnEnter and released in OnExit.
    /// </summary>
    private RenderTexture mScreenBlurTexture;

    /// <summary>
    /// Frames left before Update turns the main cameras off after blurring starts. It is 2 when set
    /// and 0 when idle or restored.
    /// </summary>
    private int mScreenBlurOpenTick;

    /// <summary>
    /// IDs (module ID × 1000 + UI index) of open UIs that only hide the joystick and under_main
    /// layers, leaving the scene camera running.
    /// </summary>
    private HashSet<int> mDontHideCameraUI = new HashSet<int>();

    /// <summary>
    /// IDs of open full-screen UIs, in the same module × 1000 + index form. The blur stays on while
    /// this set is non-empty.
    /// </summary>
    private HashSet<int> mFullScreenUI = new HashSet<int>();

    private SGameStateBattle() { }

    public static SGameStateBattle GetInstance()
    {
        if (_instance == null)
        {
            _instance = new SGameStateBattle();
        }
        return _instance;
    }

    public override void OnEnter(object param)
    {
        XBSceneLootManager.GetInstance().StartUp();
        XBSystemOptManager.GetInstance().StartUp();
        XBSceneTimerEffectManager.GetInstance().StartUp();

        // Width and height are halved by shifting: a 1920×1080 screen gives a 960×540 texture with
        // a 16-bit depth buffer.
        mScreenBlurTexture = RenderTexture.GetTemporary(Screen.width >> 1, Screen.height >> 1, 16);
        mFullScreenUI.Clear();
        mDontHideCameraUI.Clear();

        SteinSceneCamManager.GetInstance().MainCamera._camera.enabled = true;
        SteinSceneCamManager.GetInstance().MainCamera._SkillRoleCamera.enabled = true;
        // Removing each handler before adding it keeps a re-entered state from getting every UI
        // event twice.
        SteinModuleManager.GetInstance().moduleUIOpenInvoke -= this.OnModuleUIOpenInvoke;
        SteinModuleManager.GetInstance().moduleUIOpenInvoke += this.OnModuleUIOpenInvoke;
        SteinModuleManager.GetInstance().moduleUICloseInvoke -= this.OnModuleUICloseInvoke;
        SteinModuleManager.GetInstance().moduleUICloseInvoke += this.OnModuleUICloseInvoke;

        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN, null);
        SteinModuleManager.GetInstance().OpenUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 0, null);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.UI_MAIN, null);
        RoleCharacter.GetInstance().RolePlayer.ChangeActiveSkillList(GameRolePlayer.SkillListType.NormalSkill);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.UI_MAIN, null);
    }

    public override void OnExit(object param)
    {
        RoleCharacter.GetInstance().QuestJump = false;
        SteinModuleManager.GetInstance().moduleUIOpenInvoke -= this.OnModuleUIOpenInvoke;
        SteinModuleManager.GetInstance().moduleUICloseInvoke -= this.OnModuleUICloseInvoke;

        // If the story UI at index 0 is open, its skip routine runs before the rest of the
        // teardown.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineStory.MODULE_ID, 0))
            (SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineStory.MODULE_ID, 0) as StoryUI).OnStorySkip();

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 33, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineAddExp.MODULE_ID, 0, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineShare.MODULE_ID, XBModuleDefine.DefineShare.UI_MAIN, null);
        SteinModuleManager.GetInstance().CloseUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 1, null);
        SteinModuleManager.GetInstance().CloseUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 2, null);
        SteinModuleManager.GetInstance().CloseUI(SteinModuleCommon.BUILDIN_MODULE_DIALOG, 3, null);
        RoleCharacter.GetInstance().ChangeFlag = 0;
        RoleCharacter.GetInstance().combatController.Interupt();
        RoleCharacter.GetInstance().StopPathMove();
        RoleCharacter.GetInstance().RideOff();
        RoleCharacter.GetInstance().EnterPassitive();
        RoleCharacter.GetInstance().OnGiveExp(false);
        GetGoods.GetInstance().mList.Clear();
        AutoFollowManager.GetInst().SetAutoFollowState(false);
        AutoFightManager.GetInst().SetAutoFightState(false, true);
        SteinSceneCamManager.GetInstance().SetCameraGray(false);
        SteinSceneCamManager.GetInstance().ShowBloodWarning(false);
        SteinSceneCamManager.GetInstance().DisableMaineCamera();
        SteinSceneCamManager.GetInstance().MainCamera.StopShake();
        XBSceneTimerEffectManager.GetInstance().Terminate();
        XBSceneLootManager.GetInstance().Terminate();
        XBSystemOptManager.GetInstance().Terminate();
        FriendManager.GetInstance().GetLast().Clear();
        RedEnvalopeCenter.Instance.Clear();
        MapBuffManager.GetInstance().DestroyAllMapBuff();

        // SceneResetSprite gets false when the core state machine is terminating and true on any
        // other exit.
        if (SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.TERMINATE))
        {
            XBCharacterManager.GetInstance().SceneResetSprite(false);
        }
        else
        {
            XBCharacterManager.GetInstance().SceneResetSprite(true);
        }
        ChatMessageManager.GetInstance().ClearShrinkContentList();
        MessageSystemManager.GetInstance().MessageList.Clear();
        // The texture goes back to Unity's temporary pool and is nulled before
        // ChangeScreenBlur(true) restores the camera, which also sets the camera's targetTexture
        // back to null.
        if (mScreenBlurTexture != null)
        {
            RenderTexture.ReleaseTemporary(mScreenBlurTexture);
        }
        mScreenBlurTexture = null;
        ChangeScreenBlur(true);
        SteinGeneralUtils.SteinFreeMem();
    }

    public override void Update(float deltaTime)
    {
        // Counts down the frames set by ChangeScreenBlur(false). At 0 the cameras stop, the target
        // texture is detached and SimpleBlur is turned off, leaving the last rendered frame in
        // mScreenBlurTexture for the HUD.
        if (mScreenBlurOpenTick > 0)
        {
            mScreenBlurOpenTick--;
            if (mScreenBlurOpenTick <= 0)
            {
                SteinSceneCamManager.GetInstance().MainCamera._camera.enabled = false;
                SteinSceneCamManager.GetInstance().MainCamera._SkillRoleCamera.enabled = false;
                SteinSceneCamManager.GetInstance().MainCamera._camera.targetTexture = null;
                SimpleBlur blur = SteinSceneCamManager.GetInstance().MainCamera._camera.GetComponent<SimpleBlur>();
                if (blur != null)
                {
                    blur.enabled = false;
                }
            }
        }

        UpdateTsdkTime += deltaTime;

        // Subtracting instead of resetting keeps the overshoot: at 2.3 seconds it reports once and
        // carries 0.3 into the next interval.
        if (UpdateTsdkTime >= 2.0f)
        {
            UpdateTsdkTime -= 2.0f;
            SDKConnecterRoot.CallTssReport(true);
        }
    }

    public override void RestartGame()
    {
        Time.timeScale = 1.0f;
        SteinGameCore.GetInstance().GameMainStateMachine.ChangeState(SteinGameCore.CORE_STATE.BACK_TO_MAIN);
    }

    private void OnModuleUIOpenInvoke(ASteinModuleBase pModule, ASteinUIBase pUI)
    {
        // Counts are taken before adding, so the checks below fire only on the first UI in each
        // set. Module 12, UI 3 is stored as 12003.
        int nFullSScreenUINum = mFullScreenUI.Count;
        if (pUI.FullScreen)
        {
            int uiId = pModule.ModuleID * 1000 + pUI.UIIndex;
            if (!mFullScreenUI.Contains(uiId))
            {
                mFullScreenUI.Add(uiId);
            }
        }

        int nDontHideCameraUINum = mDontHideCameraUI.Count;
        if (pUI.FullScreenWithCameraOpen)
        {
            int uiId = pModule.ModuleID * 1000 + pUI.UIIndex;
            if (!mDontHideCameraUI.Contains(uiId))
            {
                mDontHideCameraUI.Add(uiId);
            }
        }

        // Blurring waits for a UI whose GameObject is active in the hierarchy. An inactive first
        // UI is recorded but does not blur.
        if (nFullSScreenUINum == 0 && mFullScreenUI.Count > 0 && pUI.gameObject.activeInHierarchy)
        {
            ChangeScreenBlur(false);
        }

        if (nDontHideCameraUINum == 0 && mDontHideCameraUI.Count > 0 && pUI.gameObject.activeInHierarchy)
        {
            ChangeScreenBlur(false, true);
        }
    }

    private void OnModuleUICloseInvoke(int nModule, int uiIndex)
    {
        // Mirrors the open handler: the blur comes off only when this removal empties a set that
        // held entries before.
        int nFullSScreenUINum = mFullScreenUI.Count;
        int uiId = nModule * 1000 + uiIndex;
        while (mFullScreenUI.Contains(uiId))
        {
            mFullScreenUI.Remove(uiId);
        }

        if (nFullSScreenUINum > 0 && mFullScreenUI.Count == 0)
        {
            ChangeScreenBlur(true);
        }

        int nDontHideCameraUINum = mDontHideCameraUI.Count;
        if (nDontHideCameraUINum > 0)
        {
            while (mDontHideCameraUI.Contains(uiId))
            {
                mDontHideCameraUI.Remove(uiId);
            }

            if (nDontHideCameraUINum > 0 && mDontHideCameraUI.Count == 0)
            {
                ChangeScreenBlur(true, true);
            }
        }
    }

    private void ChangeScreenBlur(bool bShow, bool DontHide = false)
    {
        // Acts when the camera state differs from bShow, when only the layers change, or while a
        // countdown is pending and the cameras still run. Otherwise a repeat call does nothing;
        // for example, showing while the camera is already on and no countdown runs changes
        // nothing.
        if (SteinSceneCamManager.GetInstance().MainCamera._camera.enabled != bShow || DontHide || mScreenBlurOpenTick > 0)
        {
            // The joystick and under_main layers show only when bShow is true and no
            // camera-keeping UI is open. The DontHide path stops after this and leaves cameras,
            // effects and the countdown alone.
            SteinGUIManager.GetInstance().GetDisplayer("Main").GetLayer("joyStick").gameObject.SetActive(bShow && mDontHideCameraUI.Count == 0);
            SteinGUIManager.GetInstance().GetDisplayer("Main").GetLayer("under_main").gameObject.SetActive(bShow && mDontHideCameraUI.Count == 0);

            if (DontHide)
            {
                return;
            }


            // Both branches turn the cameras on: when blurring, they have to render the two
            // countdown frames into the texture.
            SteinSceneCamManager.GetInstance().MainCamera._camera.enabled = true;
            SteinSceneCamManager.GetInstance().MainCamera._SkillRoleCamera.enabled = true;
            // Restoring: the camera draws to the screen again and the HUD gets null. Blur goes
            // off, FxPro follows the scene and Dazzle settings, the preview lights lose their
            // shadows, and any pending countdown is cancelled.
            if (bShow)
            {
                if (SteinSceneCamManager.GetInstance().MainCamera.farClipCamera.gameObject.activeSelf)
                {
                    SteinSceneCamManager.GetInstance().MainCamera._camera.clearFlags = CameraClearFlags.Depth;
                }

                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.OP_SET_SCREEN_BLUR, null);

                SteinSceneCamManager.GetInstance().MainCamera._camera.targetTexture = null;

                FxPro fx = SteinSceneCamManager.GetInstance().MainCamera._camera.GetComponent<FxPro>();
                SimpleBlur blur = SteinSceneCamManager.GetInstance().MainCamera._camera.GetComponent<SimpleBlur>();
                if (blur != null)
                {
                    blur.enabled = false;
                }

				if (fx != null)
				{
					fx.enabled = SceneViewObject.GetInstance().mFxProEnable && SettingsData.GetInstance().Dazzle;
				}

				SceneViewObject.GetInstance().ModelPreviewLight.shadows = LightShadows.None;
				SceneViewObject.GetInstance().Model3DLight.shadows = LightShadows.None;

                mScreenBlurOpenTick = 0;
            }
            else
            {
                // Blurring: the camera renders into the half-size texture that the HUD also
                // receives. SimpleBlur is on, FxPro is off, and the preview lights get soft
                // shadows.
                if (SteinSceneCamManager.GetInstance().MainCamera.farClipCamera.gameObject.activeSelf)
                {
                    SteinSceneCamManager.GetInstance().MainCamera._camera.clearFlags = CameraClearFlags.Skybox;
                }

                SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineCharacterHud.MODULE_ID, XBModuleDefine.DefineCharacterHud.OP_SET_SCREEN_BLUR, mScreenBlurTexture);

                SteinSceneCamManager.GetInstance().MainCamera._camera.targetTexture = mScreenBlurTexture;

                FxPro fx = SteinSceneCamManager.GetInstance().MainCamera._camera.GetComponent<FxPro>();
                SimpleBlur blur = SteinSceneCamManager.GetInstance().MainCamera._camera.GetComponent<SimpleBlur>();
                if (blur != null)
                {
                    blur.enabled = true;
                }

                if (fx != null)
                {
                    fx.enabled = false;
                }

				SceneViewObject.GetInstance().ModelPreviewLight.shadows = LightShadows.Soft;
				SceneViewObject.GetInstance().Model3DLight.shadows = LightShadows.Soft;

                mScreenBlurOpenTick = 2;
            }
        }
    }


    /// <summary>
    /// Sends an end event through the SDK bridge as the app goes to the background, plus a second
    /// one when the current scene's data has gsdkLog set.
    /// </summary>
    public override void OnAppWillDeactive()
    {
        base.OnAppWillDeactive();

        if (SteinSceneManager.GetInstance().CurSceneData != null)
        {
            if (SteinSceneManager.GetInstance().CurSceneData.gsdkLog)
            {
                String[] strArray1 = { "7", "end" };
                SDKConnecterRoot.CallSDKEvent(strArray1);
            }
        }

        String[] strArray = { "6", "end" };
        SDKConnecterRoot.CallSDKEvent(strArray);
    }


    /// <summary>
    /// Counterpart of OnAppWillDeactive: lets the system option manager react to resuming, then
    /// sends the matching start events.
    /// </summary>
    public override void OnAppDidBecomeActive()
    {
        base.OnAppDidBecomeActive();

        XBSystemOptManager.GetInstance().OnApplicationActive();

        if (SteinSceneManager.GetInstance().CurSceneData != null)
        {
            if (SteinSceneManager.GetInstance().CurSceneData.gsdkLog)
            {
                String[] strArray1 = { "7", "start" };
                SDKConnecterRoot.CallSDKEvent(strArray1);
            }
        }


        String[] strArray = { "6", "start" };
        SDKConnecterRoot.CallSDKEvent(strArray);
    }
}
