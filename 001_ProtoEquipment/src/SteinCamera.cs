/*
 * Runs a camera rig. Each LateUpdate, the current tween pattern computes and applies the rig
 * transform, any follow-bone shake advances, and, when forbiddenDepthTexture is set, depth
 * textures are switched off on the main and story cameras. Scene camera data is copied onto the
 * main camera, which keeps a fixed field of view, and onto the story camera, which takes the
 * configured one. Post effects are set per camera. Shakes move the child camera locally, through
 * iTween or a per-frame offset, and a finished shake puts its local position back at zero.
 */
using UnityEngine;
using System.Collections;

public class SteinCamera : MonoBehaviour
{
    /// <summary>
    /// Field of view for the main and far-clip cameras unless a setting enables its own.
    /// </summary>
    public const float CAMERA_FIELD_VIEW = 70;
    protected Transform mTransform;

    public Camera _camera;
    public ASteinCamPattenBase camTween;
    public SteinTweenType cameraType;
    public SteinCamFX camFX;
    // 角色相机
    public Camera _SkillRoleCamera;
    // 视频相机
    public Camera _VideoCamera;
    public Camera storyCamera;
    public Camera farClipCamera;
    public bool sceneConfigUseFxPro;
    // 禁用深度测试
    public bool forbiddenDepthTexture = true;

    private bool shakeCamFlag = false;
    private float shakeTime;
    private float totalShakeTime;
    private Transform targetBone;
    private Transform roleRoot;

    public Transform CamTransform
    {
        get { return mTransform; }
    }

    // Use this for initialization
    protected void Awake()
    {
        // Takes the first Camera on this object or its children; shakes move this camera locally
        // while the tween moves the rig.
        _camera = GetComponentInChildren<Camera>();

        mTransform = transform;
    }

    // Update is called once per frame
    protected void LateUpdate()
    {
        if (CamTween != null)
        {
            CamTween.CalcuTransform();
            CamTween.ApplyTransform();
        }

        //===characters shake=============
        if (shakeCamFlag)
            ShakeCam();
        //攝像機關閉深度纹理以減少内存占用
        if (forbiddenDepthTexture)
        {
            if (_camera != null)
                _camera.depthTextureMode = DepthTextureMode.None;

            if (storyCamera != null)
                storyCamera.depthTextureMode = DepthTextureMode.None;
        }
    }

    protected ASteinCamPattenBase CamTween
    {
        get
        {
            // Lazily creating SteinTweenNone lets LateUpdate and SetTweenParam run before
            // SetupCameraTween has chosen a pattern.
            if (camTween == null)
            {
                camTween = new SteinTweenNone(transform);
            }

            return camTween;
        }
    }

    public void ApplyCameraSetting(Camera _camera, SceneCameraData setting,bool enableFov =false)
    {
        _camera.clearFlags = setting.clearFlags;
        _camera.backgroundColor = setting.backgroundColor;
        _camera.cullingMask = setting.cullingMask;
        // Clears layer 5, Unity's built-in UI layer, whatever the setting lists.
        _camera.cullingMask = _camera.cullingMask & ~(1 << 5);
        _camera.orthographic = setting.orthographic;
        _camera.orthographicSize = setting.orthographicSize;

        if (enableFov)
        {
            // farClipCamera receives the same field of view in both branches, so it must be
            // assigned before this runs.
            _camera.fieldOfView = farClipCamera.fieldOfView = setting.fieldOfView;
        }else
        {
            _camera.fieldOfView = farClipCamera.fieldOfView = CAMERA_FIELD_VIEW;
        }

        _camera.farClipPlane = setting.farClipPlane;
        _camera.nearClipPlane = setting.nearClipPlane;
        // Aspect follows the current screen rather than the setting, e.g. 1920x1080 gives about
        // 1.78.
        _camera.aspect = (float)Screen.width / (float)Screen.height;


        // One slot per Unity layer, and unlisted layers keep 0, which makes them use the far clip
        // plane. Each lcs.layer must be 0 to 31, and a layer listed twice keeps its last distance.
        float[] dis = new float[32];
        foreach (var lcs in setting.layerCullSetting)
        {
            dis[lcs.layer] = lcs.cullDistance;
        }
        _camera.layerCullDistances = dis;
    }

    public void ApplyCameraSetting(SceneCameraData setting)
    {
        // The main camera keeps the fixed field of view, while the story camera takes the
        // setting's value.
        ApplyCameraSetting(_camera, setting);

        ApplyCameraSetting(storyCamera, setting,true);
        // This must follow the overload, which overwrites cullingMask; it additionally hides
        // layers 8, 9, 14, 23, 28 and 29 from the story camera.
        storyCamera.cullingMask = storyCamera.cullingMask & ~((1 << 8) | (1 << 9) | (1 << 14) | (1 << 23) | (1 << 28) | (1 << 29));
    }
    // (剧情) 应用创建特效

    public void ApplayCameraEffectSetting(SceneCameraData setting)
    {
        // A null setting leaves both cameras' effects as they are, while a null sub-block inside a
        // setting disables that effect.
        if (setting != null)
        {
            SetCameraScreenOverlayData(_camera, setting.screenOverlayData);
            SetCameraMobileBloomData(_camera, setting.mobileBloomData);
            SetCameraBloomAndFlareData(_camera, setting.bloomAndFlareData);

            SetCameraScreenOverlayData(storyCamera, setting.screenOverlayData);
            SetCameraMobileBloomData(storyCamera, setting.mobileBloomData);
            SetCameraBloomAndFlareData(storyCamera, setting.bloomAndFlareData);
        }
    }

    public void SetupCameraTween(SteinTweenType camType, Hashtable ht, bool instant)
    {
        // A new pattern is built only when none exists or the type changes, and ht then goes to
        // the factory. Otherwise the existing pattern receives the parameters, and instant matters
        // only in that case.
        if (camTween == null || cameraType != camType)
        {
            cameraType = camType;

            switch (camType)
            {
                case SteinTweenType.NearOrFarTween:
                    {
                        camTween = SteinTween.GetSteinTween(SteinTweenType.NearOrFarTween, gameObject, ht);
                        break;
                    }
                case SteinTweenType.RadianTween:
                    {
                        camTween = SteinTween.GetSteinTween(SteinTweenType.RadianTween, gameObject, ht);
                        break;
                    }
                default:
                    {
                        // cameraType is still set to the unsupported value, so a repeat call with
                        // it goes to ApplyParam on this None pattern.
                        camTween = SteinTween.GetSteinTween(SteinTweenType.None, gameObject, ht);
                        Debug.LogWarning("Unsupport CamType["+camType+"]");
                        break;
                    }
            }
        }
        else
        {
            camTween.ApplyParam(ht, instant);
        }
    }

    public void SetTweenParam(SteinTweenParamType paramType, System.Object paramValue)
    {
        // Goes through CamTween, so parameters set before any setup reach a lazily created None
        // pattern.
        CamTween.ApplyParam(paramType, paramValue);
    }

    public void Reset()
    {
        _camera.backgroundColor = Color.black;

        if (camFX != null)
        {
            camFX.Release();
        }
    }
    // 震动
    public void ShakeCam(float time)
    {
        // time is in milliseconds, e.g. 500 becomes a 0.5 s shake of up to 0.5 units on each local
        // axis.
        iTween.ShakePosition(_camera.gameObject,
            iTween.Hash("amount", new Vector3(1f, 1f, 1f) / 2f , "time", time / 1000, "islocal", true,
            "oncompletetarget", gameObject, "oncomplete", "OnShakeComplete"));
    }

    protected void OnShakeComplete()
    {
        // Every completed shake returns the camera to the rig origin.
        _camera.transform.localPosition = Vector3.zero;
    }

    public void StopShake(CamShakeType type)
    {
        // Only FollowBone does anything here: it clears the flag without resetting the camera
        // position, and iTween shakes of the other types keep running.
        switch (type)
        {
            case CamShakeType.Horizontal:
                break;
            case CamShakeType.Vertical:
                break;
            case CamShakeType.FieldView:
                break;
            case CamShakeType.Random:
                break;
            case CamShakeType.FollowBone:
                shakeCamFlag = false;
                break;
        }
    }

    public void StopShake()
    {
        // The position is reset only if a follow-bone shake is active, and iTween shakes are left
        // to finish.
        if (shakeCamFlag)
        {
            shakeCamFlag = false;
            OnShakeComplete();
        }
    }

    public void ShakeCam(CamShakeType type, float time, Transform role, System.Object param)
    {   
        if(type == CamShakeType.None)
            return;
        float amount = 0;
        switch (type)
        {
            case CamShakeType.Horizontal:
                {
                    // param must be a boxed float, because unboxing any other numeric type throws,
                    // and null means no movement. Dividing by 10000 maps e.g. 5000 to 0.5 units.
                    amount = param == null ? 0 : (float)param;
                    amount = amount / 10000.0f;
                    iTween.ShakePosition(_camera.gameObject,
                        iTween.Hash("amount", new Vector3(amount, 0, 0), "time", time / 1000, "islocal", true,
                        "oncompletetarget", gameObject, "oncomplete", "OnShakeComplete"));

                    break;
                }
            case CamShakeType.Vertical:
                {
                    amount = param == null ? 0 : (float)param;
                    amount = amount / 10000.0f;
                    iTween.ShakePosition(_camera.gameObject,
                        iTween.Hash("amount", new Vector3(0, amount, 0), "time", time / 1000, "islocal", true,
                        "oncompletetarget", gameObject, "oncomplete", "OnShakeComplete"));

                    break;
                }
            case CamShakeType.FieldView:
                {
                    amount = param == null ? 0 : (float)param;
                    amount = amount / 10000.0f;
                    // Shakes along the local z axis, moving the camera forward and back rather
                    // than changing its field of view.
                    iTween.ShakePosition(_camera.gameObject,
                        iTween.Hash("amount", new Vector3(0, 0, amount), "time", time / 1000, "islocal", true,
                        "oncompletetarget", gameObject, "oncomplete", "OnShakeComplete"));

                    break;
                }
            case CamShakeType.Random:
                {

                    amount = param == null ? 0 : (float)param;
                    amount = amount / 10000.0f;
                    iTween.ShakePosition(_camera.gameObject,
                        iTween.Hash("amount", new Vector3(amount, amount, amount), "time", time / 1000, "islocal", true,
                        "oncompletetarget", gameObject, "oncomplete", "OnShakeComplete"));
                    break;
                }
            case CamShakeType.FollowBone:
                {
                    // Follow-bone shaking uses no tween: LateUpdate drives it through the
                    // parameterless ShakeCam until shakeTime milliseconds have passed.
                    shakeCamFlag = true;
                    shakeTime = time;
                    totalShakeTime = 0.0f;
                    targetBone = param as Transform;
                    roleRoot = role;

                    // Without a Transform param the role root serves as its own bone, so the
                    // offset is zero and the camera stays centered.
                    if (targetBone == null)
                    {
                        targetBone = roleRoot;
                    }
                    break;
                }
        }
    }

    void ShakeCam()
    {
        // Accumulates milliseconds to compare with shakeTime, e.g. 300 ms at 50 fps (20 ms per
        // frame) ends on roughly the 16th frame, the first with a total above 300.
        totalShakeTime += UnityEngine.Time.deltaTime * 1000;

        if (totalShakeTime > shakeTime)
        {
            shakeCamFlag = false;
            OnShakeComplete();
            return;
        }

        // If either transform was destroyed the shake ends, and the lines below still write a zero
        // offset.
        if (roleRoot == null || targetBone == null)
        {
            shakeCamFlag = false;
            OnShakeComplete();
        }

        Vector3 deltaShake = Vector3.zero;

        if (roleRoot != null && targetBone != null)
        {
            // The offset of the role root from the bone is damped to 80%, and only its world z
            // part is used, as the camera's local x; e.g. a difference of 0.5 moves the camera 0.4
            // sideways.
            deltaShake = roleRoot.position - targetBone.position;
        }
        deltaShake *= 0.8f;

        if (_camera != null)
        {
            _camera.transform.localPosition = new Vector3(deltaShake.z, 0, 0);
        }
    }

    /// <summary>
    /// The three effect setters share one rule: null data or CanUse false disables the component,
    /// and a missing component means nothing happens. Otherwise the component is enabled and filled
    /// from the data.
    /// </summary>
    public void SetCameraMobileBloomData(Camera pCamera, SceneCameraMobileBloomData pData)
    {
        UnityStandardAssets.ImageEffects.MobileBloom pBloom = pCamera.GetComponent<UnityStandardAssets.ImageEffects.MobileBloom>();
        if (pData == null)
        {
            if (pBloom != null)
            {
                pBloom.enabled = false;
            }
        }
        else
        {
            if (pBloom != null)
            {
                if (pData.CanUse)
                {
                    pBloom.enabled = true;

                    pBloom.blurWidth = pData.Blurwidth;
                    pBloom.intensity = pData.Intensity;
                    pBloom.threshhold = pData.Threshhod;
                    pBloom.extraBlurry = pData.Extrablurry;
                    pBloom.bloomTexture1 = pData.Texture1;
                    pBloom.bloomTexture2 = pData.Texture2;
                }
                else
                {
                    pBloom.enabled = false;
                }
            }
        }
    }

    public void SetCameraScreenOverlayData(Camera pCamera, SceneCameraScreenOverlayData pData)
    {
        UnityStandardAssets.ImageEffects.ScreenOverlay pScreenOverlay = pCamera.GetComponent<UnityStandardAssets.ImageEffects.ScreenOverlay>();
        if (pData == null)
        {
            if (pScreenOverlay != null)
            {
                pScreenOverlay.enabled = false;
            }
        }
        else
        {
            if (pScreenOverlay != null)
            {
                if (pData.CanUse)
                {
                    pScreenOverlay.enabled = true;

                    pScreenOverlay.blendMode = pData.Blendmode;
                    pScreenOverlay.intensity = pData.Intensity;
                    pScreenOverlay.texture = pData.Texture;
                }
                else
                {
                    pScreenOverlay.enabled = false;
                }
            }
        }
    }

    /// <summary>
    /// Only intensity, threshold, blur iterations and blur spread are copied, so the other
    /// BloomAndFlares fields keep their current values.
    /// </summary>
    public void SetCameraBloomAndFlareData(Camera pCamera, SceneCameraBloomAndFlareData pData)
    {
        UnityStandardAssets.ImageEffects.BloomAndFlares pBloomAndFlare = pCamera.GetComponent<UnityStandardAssets.ImageEffects.BloomAndFlares>();

        if (pData == null)
        {
            if (pBloomAndFlare != null)
            {
                pBloomAndFlare.enabled = false;
            }
        }
        else
        {
            if (pBloomAndFlare != null)
            {
                if (pData.CanUse)
                {
                    pBloomAndFlare.enabled = true;

                    pBloomAndFlare.bloomIntensity = pData.Intensity;
                    pBloomAndFlare.bloomThreshold = pData.Threshold;
                    pBloomAndFlare.bloomBlurIterations = pData.BlurIterations;
                    pBloomAndFlare.sepBlurSpread = pData.BlurSpread;
                }
                else
                {
                    pBloomAndFlare.enabled = false;
                }
            }
        }
    }
}
