using UnityEngine;

public class CinemaCameraController : MonoBehaviour
{
    CameraFilterPack_Blur_Radial_Fast mBlurComp;
    UnityStandardAssets.ImageEffects.GrayCameraEffect mGrayComp;
    Camera mCamera;

    float cameraFovTime = 0.2f;
    float cameraFovDelay;
    iTween.EaseType cameraFovEaseType = iTween.EaseType.easeOutCubic;
    float cameraFovTime1 = 3.5f;
    float cameraFovDelay1 = 0.75f;
    float mOriFov;

    void Awake()
    {
        mBlurComp = SteinGeneralUtils.EnsureComponent<CameraFilterPack_Blur_Radial_Fast>(gameObject);
        mGrayComp = SteinGeneralUtils.EnsureComponent<UnityStandardAssets.ImageEffects.GrayCameraEffect>(gameObject);
        mCamera = gameObject.GetComponent<Camera>();
    }

    void OnEnable()
    {
        mBlurComp.enabled = false;
        mGrayComp.enabled = false;
    }


    void BlurCamera(bool bBlur)
    {
        mBlurComp.enabled = bBlur;
    }

    void GrayCamera(bool bGray)
    {
        mGrayComp.enabled = bGray;
    }


    public void SetCameraFov()
    {
        // Stops every iTween on this object, including a restore still running, so the new zoom
        // starts from the current field of view.
        // Captured only when no zoom or restore is running, so a call made mid-zoom keeps the
        // original value as the one that is restored.
        if (iTween.Count(gameObject) == 0)
            mOriFov = mCamera.fieldOfView;
        iTween.Stop(gameObject);
        iTween.ValueTo(gameObject, iTween.Hash("from", mCamera.fieldOfView, "to", 85f, "time", cameraFovTime, "delay", cameraFovDelay, "easetype", cameraFovEaseType, "onupdate", "OnCameraFovChange", "onupdatetarget", gameObject, "oncomplete", "OnCameraFovEnd", "oncompletetarget", gameObject));
    }

    void OnCameraFovChange(float value)
    {
        mCamera.fieldOfView = value;
    }

    void OnCameraFovEnd()
    {
        // Holds 0.75 s, then eases back over 3.5 s. With the 0.2 s zoom the whole effect lasts 0.2
        // + 0.75 + 3.5 = 4.45 s.
        iTween.ValueTo(gameObject, iTween.Hash("from", mCamera.fieldOfView, "to", mOriFov, "time", cameraFovTime1, "delay", cameraFovDelay1, "easetype", iTween.EaseType.easeInOutQuart, "onupdate", "OnCameraFovChange", "onupdatetarget", gameObject));
    }
}
