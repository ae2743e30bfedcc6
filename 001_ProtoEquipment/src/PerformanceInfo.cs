using System;

/// <summary>
/// The settings of one performance tier: what SettingsData applies for a graphics quality, a phone
/// tier or a real-time level.
/// </summary>
[Serializable]
public class PerformanceInfo
{
    public int GrahpicsQuality;
    public int PlayerViewCount;
    public bool ShowRole;
    public bool ShowEffect;
    public int ScreenResolution;
    public int CameraDistanceType;
    public int FarRoleClip;
    public int FarCameraClip;
    public bool ShowShadow;
    public bool ShowDazzle;
    public bool ShowNpc;
    public int SceneLodBias;
    public bool AnisotropicFilter;
    public int Shader2Lod;
    public int Shader3Lod;
    public int Shader3Lod2;
    public bool QualityTextureMipMap;
    public bool RoleModel;
    public bool RoleEffect;
    public bool ReplaceWater;
    public int MultyScene;
    public bool SceneCombineMesh;
}
