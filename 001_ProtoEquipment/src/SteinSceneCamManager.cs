/*
 * Acts as the scene's single camera controller. GetInstance finds or creates it, and it forwards
 * settings, tween setup, shake, auto-rotate, NPC talk and view changes to a SteinCamera and a
 * SteinRoleCamera found among its children. The cameras and the post-effect components (radial
 * blur, grayscale, blood screen) are looked up on first use and cached in fields. The effect calls
 * toggle those components' enabled flags. The FOV punch chains two iTween value tweens through
 * named callbacks on this object. The radial-blur coroutine and SetCameraFilter share a flag so
 * that a hide request does not cut off a running ramp.
 */
using UnityEngine;
using System.Collections;

public class SteinSceneCamManager : MonoBehaviour
{
    /// <summary>
    /// Cached singleton reference, resolved on the first GetInstance call.
    /// </summary>
    private static SteinSceneCamManager _instance = null;
    /// <summary>
    /// getInstance Scene Camera Manager.
    /// </summary>
    public static SteinSceneCamManager GetInstance()
    {
        // The scene search runs only while the cache is empty. Once Unity destroys the object, the
        // overloaded == reports null and the search runs again.
        if (_instance == null)
        {
            _instance = FindObjectOfType<SteinSceneCamManager>();
        }
        if (_instance == null)
        {
            // With no manager in the scene, an object named SceneCamera is reused if found,
            // otherwise created, and the manager is obtained on it through EnsureComponent.
            GameObject o = GameObject.Find("SceneCamera");
            if (o == null)
                o = new GameObject("SceneCamera");
            _instance = SteinGeneralUtils.EnsureComponent<SteinSceneCamManager>(o);
        }
        return _instance;
    }


    public SteinCamera mainCamera;
    /// <summary>
    /// Gets the main camera.
    /// </summary>
    public SteinCamera MainCamera
    {
        get
        {
            if (mainCamera == null)
            {
                // GetComponentInChildren also checks this object itself. The result is cached, so
                // once a camera is found a different child is not picked up later.
                mainCamera = GetComponentInChildren<SteinCamera>();
            }
            return mainCamera;
        }
    }
    public SteinRoleCamera _roleCamera;
    /// <summary>
    /// Gets the role camera.
    /// </summary>
    public SteinRoleCamera RoleCamera
    {
        get
        {
            if (_roleCamera == null)
            {
                _roleCamera = GetComponentInChildren<SteinRoleCamera>();
            }
            return _roleCamera;
        }
    }
    /// <summary>
    /// Apply base camera setting.
    /// </summary>
    public void ApplyMainCamSetting(SceneCameraData scd)
    {
        // The warning does not return, so scd is still passed to the camera when it is null.
        if (scd == null)
        {
            Debug.LogWarning("Try use a null SceneCameraData");
        }
        MainCamera.ApplyCameraSetting(scd);
    }

    /// <summary>
    /// Aapply camera effect setting.
    /// </summary>
    public void ApplyMainCamEffectSetting(SceneCameraData scd)
    {
        if (scd == null)
        {
            Debug.LogWarning("Try use a null SceneCameraData");
        }
        MainCamera.ApplayCameraEffectSetting(scd);
    }

    /// <summary>
    /// Setups the Main camera setting
    /// when instant is true the tween setting will only take effect once
    /// </summary>
    public void SetupMainCam(SteinTweenType camType, Hashtable ht, bool instant = true)
    {
        MainCamera.SetupCameraTween(camType, ht, instant);
    }

    /// <summary>
    /// Sets the main cam parameter.
    /// </summary>
    public void SetMainCamParam(SteinTweenParamType type, object param)
    {
        MainCamera.SetTweenParam(type, param);
    }


    /// <summary>
    /// Init to 1P play.
    /// </summary>
    public void InitMainCamera(Transform transform)
    {
        // The parameter named transform hides the component's own transform, so here it is the
        // object to follow. Is3D is true only when AngleOfView is 0.
        SteinRoleCamera rCam = SteinGeneralUtils.EnsureComponent<SteinRoleCamera>(MainCamera.gameObject);
        rCam.enabled = true;
        rCam.SetData(transform);
        rCam.Is3D = SettingsData.GetInstance().AngleOfView == 0;
        rCam.ChangeRangeOfView(SettingsData.GetInstance().RangeOfView);
    }

    /// <summary>
    /// Disables the main camera.
    /// </summary>
    public void DisableMaineCamera()
    {
        // Only the SteinRoleCamera component is switched off; the camera GameObject stays active.
        SteinRoleCamera rCam = SteinGeneralUtils.EnsureComponent<SteinRoleCamera>(MainCamera.gameObject);
        rCam.enabled = false;
    }

    /// <summary>
    /// Sets the spec camera transform of scene in designer edit scene.
    /// </summary>
    public void SetSpecCameraTransform(Vector3 pPos, Vector3 pRotate)
    {
        // Reading MainCamera first fills the mainCamera field, which the next line reads directly.
        MainCamera.transform.localPosition = pPos;
        mainCamera.transform.localEulerAngles = pRotate;
    }



    /// <summary>
    /// Reset the main cam.
    /// </summary>
    public void ResetMainCam()
    {
        mainCamera.Reset();
    }

    /// <summary>
    /// Shake the scene camera.
    /// </summary>
    public void ShakeSceneCam(float time)
    {
        mainCamera.ShakeCam(time);
    }

    /// <summary>
    /// Need CamShakeType.cs.
    /// </summary>
    public void ShakeSceneCam(CamShakeType type, float time, object param = null)
    {
        // The shake is given the role camera's current lookTarget.
        mainCamera.ShakeCam(type, time, RoleCamera.lookTarget, param);
    }

    /// <summary>
    /// Autos the rotate camera.
    /// </summary>
    public void AutoRotateCamera(float speed = 45f)
    {
        RoleCamera.AutoManualRotate(speed);
    }
    public void StartNPCTalk(Vector3 starPos, Vector3 endPos, Vector3 lookpos)
    {

        RoleCamera.StartNPCTalk(starPos, endPos, lookpos);
    }
    public void EndNPCTalk(Vector3 endPos)
    {
        RoleCamera.EndNPCTalk(endPos);
    }
    /// <summary>
    /// Stops the auto rotate camera.
    /// </summary>
    public void StopAutoRotateCamera()
    {
        RoleCamera.StopAutoManualRotate();
    }

    /// <summary>
    /// Changes the view.
    /// </summary>
    public void ChangeView(XBActorCharacter pOwner,string boneName,bool bindToBone = false) 
    {
        RoleCamera.ChangeView(pOwner, boneName, bindToBone);
    }

    /// <summary>
    /// 闪光.
    /// </summary>
    public void SetDazzle(bool enable)
    {
        // If the manager's camera, its Camera child or the FxPro component is missing, the call
        // ends quietly with nothing changed.
        SteinCamera camera = MainCamera;
        if (camera == null)
        {
            return;
        }
        Camera realCam = camera.GetComponentInChildren<Camera>();
        if (realCam == null)
        {
            return;
        }
        FxPro cameraEffect = realCam.GetComponent<FxPro>();
        if (cameraEffect != null)
        {
            cameraEffect.enabled = enable;
        }
    }

    /// <summary>
    /// 设置跟随目标，视角上的偏移，即上下的.
    /// </summary>
    public void SetCamHeightOffset(float offset)
    {
        RoleCamera.SetHeightOffset(offset);
    }

    /// <summary>
    /// Cached on first read from the mainCamera field's _camera, so that field must be set by then,
    /// for example through MainCamera.
    /// </summary>
    CameraFilterPack_Blur_Radial_Fast _cameraFilter;
    public CameraFilterPack_Blur_Radial_Fast cameraFilter
    {
        get
        {
            if (_cameraFilter == null)
            {
                _cameraFilter = mainCamera._camera.GetComponent<CameraFilterPack_Blur_Radial_Fast>();
            }
            return _cameraFilter;
        }
    }

    /// <summary>
    /// True while EnableCameraFilter is ramping, so SetCameraFilter(false) leaves the blur on until
    /// the ramp ends.
    /// </summary>
    bool bossCameraFileter = false;

    /// <summary>
    /// Coroutine that raises ChangeValue from 0 in 0.01 steps until it reaches 0.3, then lowers it
    /// until it is no longer above 0, waiting at least 0.01 s per step. That is about 30 steps each
    /// way, so at least roughly 0.6 s in total, and longer at low frame rates because each wait
    /// ends on a frame.
    /// </summary>
    public IEnumerator EnableCameraFilter()
    {
        bossCameraFileter = true;
        cameraFilter.enabled = true;

        // ChangeValue is static, so the ramp is shared by the whole filter class rather than this
        // one component.
        CameraFilterPack_Blur_Radial_Fast.ChangeValue = 0;
        while (CameraFilterPack_Blur_Radial_Fast.ChangeValue < 0.3)
        {
            yield return new WaitForSeconds(0.01f);
            CameraFilterPack_Blur_Radial_Fast.ChangeValue += 0.01f;
        }

        while (CameraFilterPack_Blur_Radial_Fast.ChangeValue > 0)
        {
            yield return new WaitForSeconds(0.01f);
            CameraFilterPack_Blur_Radial_Fast.ChangeValue -= 0.01f;
        }

        cameraFilter.enabled = false;
        bossCameraFileter = false;
        yield break;
    }

    public void SetCameraFilter(bool show)
    {
        SettingsData settingsData = RoleCharacter.GetInstance().RolePlayer.settingsData;
        // Shows the blur when the settings are missing or allow effects. A show request with
        // effects turned off falls into the else branch and hides it just like a hide request.
        if (show && (settingsData == null || settingsData.ShowEffect))
        {
            cameraFilter.enabled = true;
        }
        else if (!bossCameraFileter)//消失
        {
            cameraFilter.enabled = false;
        }
    }

    /// <summary>
    /// With the defaults, the field of view zooms to 100 over 0.2 s with no delay, then after 0.75
    /// s returns over 3.5 s.
    /// </summary>
    public float cameraFovTime = 0.2f;

    public iTween.EaseType cameraFovEaseType = iTween.EaseType.easeOutSine;
    public float cameraFovDelay;

    public float cameraFovTime1 = 3.5f;

    public float cameraFovDelay1 = 0.75f;

    public void SetCameraFov()
    {
        // Clears iTweens on the manager object before starting the zoom.
        iTween.Stop(gameObject);
        // The tween lives on the camera's GameObject, but its update and complete callbacks are
        // sent by name to this manager, so renaming OnCameraFovChange or OnCameraFovEnd breaks
        // them.
        iTween.ValueTo(mainCamera._camera.gameObject, iTween.Hash(
            "from", mainCamera._camera.fieldOfView,
            "to", 100f,
            "time", cameraFovTime,
            "delay", cameraFovDelay,
            "easetype", cameraFovEaseType,
            "onupdate", "OnCameraFovChange",
            "onupdatetarget", gameObject,
            "oncomplete", "OnCameraFovEnd",
            "oncompletetarget", gameObject
            ));
    }

    private void OnCameraFovChange(float value)
    {
        mainCamera._camera.fieldOfView = value;
    }

    private void OnCameraFovEnd()
    {
        // The second leg runs from wherever the first leg left the FOV back to the skill role
        // camera's FOV, linearly. It has no complete callback, so the chain ends here.
        iTween.ValueTo(mainCamera._camera.gameObject, iTween.Hash(
            "from", mainCamera._camera.fieldOfView,
            "to", mainCamera._SkillRoleCamera.fieldOfView,
            "time", cameraFovTime1,
            "delay", cameraFovDelay1,
            "easetype", iTween.EaseType.easeLinear,
            "onupdate", "OnCameraFovChange",
            "onupdatetarget", gameObject
            ));
    }



    /// <summary>
    /// Cached the same way as the radial blur, from the mainCamera field's _camera.
    /// </summary>
    CameraFilterPack_Color_GrayScale _grayFilter;
    public CameraFilterPack_Color_GrayScale grayFilter
    {
        get
        {
            if (_grayFilter == null)
            {
                _grayFilter = mainCamera._camera.GetComponent<CameraFilterPack_Color_GrayScale>();
            }
            return _grayFilter;
        }
    }

    public void SetCameraGray(bool show)
    {
        if (show)
        {
            grayFilter.enabled = true;
        }
        else //消失
        {
            grayFilter.enabled = false;
        }
    }


    BloodScreenBehavior _bloodFilter;
    public BloodScreenBehavior bloodFilter
    {
        get
        {
            if (_bloodFilter == null)
            {
                _bloodFilter = mainCamera._camera.GetComponent<BloodScreenBehavior>();
            }
            return _bloodFilter;
        }
    }

    /// <summary>
    /// The enabled flag is written only when it differs from the request.
    /// </summary>
    public void ShowBloodWarning(bool show)
    {
        if (show)
        {
            if (!bloodFilter.enabled)
            {
                bloodFilter.enabled = true;
            }
        }
        else //消失
        {
            if (bloodFilter.enabled)
            {
                bloodFilter.enabled = false;
            }
        }
    }
}
