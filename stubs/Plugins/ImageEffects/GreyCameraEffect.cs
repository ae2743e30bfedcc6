// Stands in for a grey camera image effect in Unity Standard Assets' namespace: turned on and off only (nothing is rendered).
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    [RequireComponent(typeof(Camera))]
    public class GreyCameraEffect : PostEffectsBase { }
}
