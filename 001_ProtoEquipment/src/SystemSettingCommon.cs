/*
 * Holds static toggles for graphics settings on the current scene, the player's characters and the
 * main camera. Each method finds its components and switches them with the bool `bo`. The meaning
 * of `bo` differs between methods. In the particle, light and shadow methods, true stops or turns
 * off the feature. In the camera-effect methods, true enables the effect component. Camera
 * components that are absent are ignored.
 */
using UnityEngine;
using Albenor.Commons;

public class SystemSettingCommon
{
    /// <summary>
    /// 粒子
    /// </summary>
    /// <param name="bo"></param>
    public static void RemoveSceneParticle(bool bo)
    {
        // Passing true to GetComponentsInChildren includes inactive objects, so inactive particle
        // systems are stopped or played too; Play(true) also plays their child systems.
        ParticleSystem[] ps = SceneViewObject.GetInstance().SceneGO.transform.GetComponentsInChildren<ParticleSystem>(true);
        foreach (var p in ps)
        {
            if (bo)
            {
                p.Stop();
            }
            else
            {
                p.Play(true);
            }
        }
    }

    public static void RemoveSceneLight(bool bo)
    {
        // Enumerating a Transform yields only its direct children, so lights on SceneGO itself or
        // on deeper descendants are left unchanged.
        foreach (var transf in SceneViewObject.GetInstance().SceneGO.transform)
        {
            if (((Transform)transf).GetComponent<Light>() != null)
            {
                ((Transform)transf).GetComponent<Light>().enabled = !bo;
            }
        }
    }
    /// <summary>
    /// 人物阴影
    /// </summary>
    public static void RemovePlayerShadow(bool bo)
    {
        // The same steps run for the player, then for each fellow, then for the baby; a character
        // with no view is skipped.
        XBActorCharacter baseRole = RoleCharacter.GetInstance();
        if (baseRole != null && baseRole.CharacterView != null)
        {
            // Without includeInactive, renderers on inactive objects keep their current shadow
            // mode.
            Renderer[] rs = baseRole.CharacterView.transform.GetComponentsInChildren<Renderer>();
            foreach (var r in rs)
            {
                r.shadowCastingMode = bo ? UnityEngine.Rendering.ShadowCastingMode.Off : UnityEngine.Rendering.ShadowCastingMode.On;
            }
            // The projector is activated when `bo` is true, so switching off real-time shadow
            // casting turns the "shadow_projector" child on, and the reverse.
            Transform transform = baseRole.CharacterView.transform.Find("shadow_projector");
            if (transform != null)
            {
                if (bo)
                {
                    transform.gameObject.SetActive(true);
                }
                else
                {
                    transform.gameObject.SetActive(false);
                }
            }
        }

        // Unlike the player lookup above, this reads RoleCharacter.GetInstance() without a null
        // check.
        foreach (var m in RoleCharacter.GetInstance().ActorModel.FellowIDList.Keys)
        {
            // A fellow's key joins the role id and the fellow list key with an underscore; for
            // example, role id 100 and key 3 give "100_3".
            XBActorCharacter baseRoleFellow = XBCharacterManager.GetInstance().FindCharacter(XBActorType.Fellow, string.Format("{0}_{1}", RoleCharacter.GetInstance().ActorModel.RoleId, m));
            if (baseRoleFellow != null && baseRoleFellow.CharacterView != null)
            {
                Renderer[] rs = baseRoleFellow.CharacterView.transform.GetComponentsInChildren<Renderer>();
                foreach (var r in rs)
                {
                    r.shadowCastingMode = bo ? UnityEngine.Rendering.ShadowCastingMode.Off : UnityEngine.Rendering.ShadowCastingMode.On;
                }
                Transform transform = baseRoleFellow.CharacterView.transform.Find("shadow_projector");
                if (transform != null)
                {
                    if (bo)
                    {
                        transform.gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.gameObject.SetActive(false);
                    }
                }
            }
        }

        // The baby is looked up by the role id alone, with no suffix.
        XBActorCharacter baseRoleBaby = XBCharacterManager.GetInstance().FindCharacter(XBActorType.Baby, RoleCharacter.GetInstance().ActorModel.RoleId);
        if (baseRoleBaby != null && baseRoleBaby.CharacterView != null)
        {
            Renderer[] rs = baseRoleBaby.CharacterView.transform.GetComponentsInChildren<Renderer>();
            foreach (var r in rs)
            {
                r.shadowCastingMode = bo ? UnityEngine.Rendering.ShadowCastingMode.Off : UnityEngine.Rendering.ShadowCastingMode.On;
            }
            Transform transform = baseRoleBaby.CharacterView.transform.Find("shadow_projector");
            if (transform != null)
            {
                if (bo)
                {
                    transform.gameObject.SetActive(true);
                }
                else
                {
                    transform.gameObject.SetActive(false);
                }
            }
        }
    }

    public static void RemoveBlurRadiar(bool bo)
    {
        // Here `bo` true enables the radial blur component; if the main camera lacks it, nothing
        // happens.
        CameraFilterPack_Blur_Radial_Fast bhb = SteinSceneCamManager.GetInstance().mainCamera._camera.GetComponent<CameraFilterPack_Blur_Radial_Fast>();
        if (bhb != null)
        {
            bhb.enabled = bo;
        }
    }

    /// <summary>
    /// 景深
    /// </summary>
    /// <param name="bo"></param>
    public static void RemoveDepthOfField(bool bo)
    {
        // As with the other camera effects, true turns depth of field on, which is the opposite
        // sense of the shadow and particle methods.
        UnityStandardAssets.ImageEffects.DepthOfFieldDeprecated bhb = SteinSceneCamManager.GetInstance().mainCamera._camera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfFieldDeprecated>();
        if (bhb != null)
        {
            bhb.enabled = bo;
        }
    }

    public static void RemoveCameraGray(bool bo)
    {
        CameraFilterPack_Color_GrayScale bhd = SteinSceneCamManager.GetInstance().mainCamera._camera.GetComponent<CameraFilterPack_Color_GrayScale>();
        if (bhd != null)
        {
            bhd.enabled = bo;
        }
    }

    public static void RemoveBloodScreen(bool bo)
    {
        // This toggles only the BloodScreenBehavior component on the main camera; other cameras
        // are not touched.
        BloodScreenBehavior bhe = SteinSceneCamManager.GetInstance().mainCamera._camera.GetComponent<BloodScreenBehavior>();
        if (bhe != null)
        {
            bhe.enabled = bo;
        }
    }

    public static void RemoveScreenOverlay(bool bo)
    {
        UnityStandardAssets.ImageEffects.ScreenOverlay bhf = SteinSceneCamManager.GetInstance().mainCamera._camera.GetComponent<UnityStandardAssets.ImageEffects.ScreenOverlay>();
        if (bhf != null)
        {
            bhf.enabled = bo;
        }
    }

    /// <summary>
    /// 整体亮度
    /// </summary>
    /// <param name="bo"></param>
    public static void RemoveMobileBloom(bool bo)
    {
        UnityStandardAssets.ImageEffects.MobileBloom bhg = SteinSceneCamManager.GetInstance().mainCamera._camera.GetComponent<UnityStandardAssets.ImageEffects.MobileBloom>();
        if (bhg != null)
        {
            bhg.enabled = bo;
        }
    }

    public static void RemoveOccusion(bool bo)
    {
        // True enables OcclusionTransparent on the main camera, and a missing component is
        // skipped.
        OcclusionTransparent bo1 = SteinSceneCamManager.GetInstance().mainCamera._camera.GetComponent<OcclusionTransparent>();
        if (bo1 != null)
        {
            bo1.enabled = bo;
        }
    }

    /// <summary>
    /// 加载本地配置
    /// </summary>
    public static void LoadLocalSetting()
    {
        SettingsData sd = RoleCharacter.GetInstance().RolePlayer.settingsData;
    }
}
