// Stands in for a dark-corners (vignette) camera image effect in Unity Standard Assets' namespace: turned on and off only (nothing is rendered).
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    [RequireComponent(typeof(Camera))]
    public class BlackCornerCameraEffect : PostEffectsBase { }
}
