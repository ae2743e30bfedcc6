// Stands in for the FxPro camera post-processing plugin: bloom, depth of field, lens and colour settings are kept (nothing is rendered).
using UnityEngine;
using FxProNS;

[RequireComponent(typeof(Camera))]
public class FxPro : MonoBehaviour
{
    public EffectsQuality Quality = EffectsQuality.Normal;
    public bool HalfResolution;
    public bool BloomEnabled = true;
    public BloomHelperParams BloomParams = new BloomHelperParams();
    public bool VisualizeBloom;
    public Texture2D LensDirtTexture;
    [Range(0f, 2f)] public float LensDirtIntensity = 1f;
    public bool ChromaticAberration = true;
    public bool DOFEnabled = true;
    public bool BlurCOCTexture = true;
    public DOFHelperParams DOFParams = new DOFHelperParams();
    public bool VisualizeCOC;
    public bool ColorEffectsEnabled = true;
    public Color CloseTint = new Color(1f, 0.5f, 0f, 1f);
    public Color FarTint = new Color(0f, 0f, 1f, 1f);
    [Range(0f, 1f)] public float CloseTintStrength = 0.5f;
    [Range(0f, 1f)] public float FarTintStrength = 0.5f;
    [Range(0f, 2f)] public float DesaturateDarksStrength = 0.5f;
    [Range(0f, 1f)] public float DesaturateFarObjsStrength = 0.5f;
    public Color FogTint = Color.white;
    [Range(0f, 1f)] public float FogStrength = 0.5f;
    public bool LensCurvatureEnabled = true;
    [Range(1f, 2f)] public float LensCurvaturePower = 1.1f;
    public bool LensCurvaturePrecise;
    [Range(0f, 1f)] public float FilmGrainIntensity = 0.5f;
    [Range(1f, 10f)] public float FilmGrainTiling = 4f;
    [Range(0f, 1f)] public float VignettingIntensity = 0.5f;
    [Range(0f, 1f)] public float SCurveIntensity = 0.5f;

    public void Init() { }
}
