/*
 * Swaps a MeshRenderer's shared material between a high and a low variant to follow the global
 * quality level. It registers with SteinGlobalQualityManager in Start and unregisters in
 * OnDestroy. ExecuteInEditMode makes these callbacks run in the editor as well.
 */
using UnityEngine;

namespace Albenor
{
    [ExecuteInEditMode()]
    public class SteinWaterMaterialSwitch : MonoBehaviour , IChangeable
    {
        public Material material_high;
        public Material material_low;

        MeshRenderer renderer;

        void Awake()
        {
            renderer = GetComponent<MeshRenderer>();
            // With no high material assigned, the renderer's current material becomes the high
            // one, so returning to high quality restores the original look.
            if (material_high == null)
            {
                material_high = renderer.sharedMaterial;
            }
        }
        void Start()
        {
            SteinGlobalQualityManager.GetInstance().Add(this);
        }

        void OnDestroy()
        {
            SteinGlobalQualityManager.GetInstance().Remove(this);
        }

        public virtual void ChangeQualityLevel(SteinQualityLevel level)
        {
            // Levels at or above Level2 get material_high and all others get material_low. A
            // missing material or renderer leaves the current material in place.
            if (level >= SteinQualityLevel.Level2 )
            {
                if (renderer != null && material_high != null)
                {
                    renderer.sharedMaterial = material_high;
                }
                
            }
            else
            {
                if (renderer != null && material_low != null)
                {
                    renderer.sharedMaterial = material_low;
                }
                
            }
        }

    }

}
