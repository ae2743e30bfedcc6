// Stands in for a darkening camera image effect in Unity Standard Assets' namespace: its strength is kept (nothing is rendered).
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    [RequireComponent(typeof(Camera))]
    public class DarkCameraEffect : PostEffectsBase
    {
        public float darkness;

        public void SetCameraEffectParam(float value) { darkness = value; }
    }
}
