/*
 * Fades out whatever blocks the line from the player character to this object during combat, and
 * restores it once that line is clear. Update linecasts against the Default layer. On a new
 * qualifying hit, it first restores the previously faded object through RestoreLastObj. It then
 * switches each Standard material on the hit renderer to premultiplied transparency and swaps each
 * Legacy Diffuse material to its transparent variant, keeping the prior blend mode in dict and the
 * prior shader in dict2. GetBlendMode reads a Standard material's current mode from its tag and
 * keywords, and SetupMaterialWithBlendMode writes a mode back, so together they return a material
 * to its original look.
 */
using UnityEngine;
using System.Collections.Generic;

public class OcclusionTransparent : MonoBehaviour
{
    public bool debug = false;
    /// <summary>
    /// Alpha written into each faded material's _Color, e.g. 0.2 leaves the occluder at 20%
    /// opacity.
    /// </summary>
    public float alpha = 0.2f;
    /// <summary>
    /// Cached player object, filled on first successful access of Role.
    /// </summary>
    private GameObject role = null;
    /// <summary>
    /// The occluder that is currently faded, or null when nothing is faded.
    /// </summary>
    private GameObject last_obj;
    /// <summary>
    /// Original blend mode of each Standard material that was forced to Transparent.
    /// </summary>
    private Dictionary<Material, BlendMode> dict = new Dictionary<Material, BlendMode>();
    /// <summary>
    /// Original shader of each Legacy Diffuse material that was swapped to Transparent/Diffuse.
    /// </summary>
    private Dictionary<Material, Shader> dict2 = new Dictionary<Material, Shader>();

    protected GameObject Role
    {
        get
        {
            // Only a non-null result is cached, so while role is null the singleton is asked again
            // on every access.
            if (role != null) return role;

            role = RoleCharacter.GetInstance().GetTransform.gameObject;
            return role;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Outside the combat state nothing is faded or restored, so an occluder faded just before
        // combat ends stays faded until combat resumes.
        if (!SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.IN_COMBAT)) return;

        var player = Role;
        if (player == null) return;
        RaycastHit hit;
        // Only colliders on the Default layer count, and the reported hit is the first blocker
        // along the line from the player.
        if (Physics.Linecast(player.transform.position, this.transform.position, out hit, LayerMask.GetMask("Default")))
        {
            if (debug) Debug.DrawLine(player.transform.position, this.transform.position, Color.red);

            GameObject obj = hit.collider.gameObject;
            // The same blocker as last frame is already faded, and returning here keeps its
            // transparent state from being recorded as the original.
            if (last_obj == obj) return;

            string tag = obj.tag;
            int layer = obj.layer;
            if (tag != "MainCamera" && tag != "terrain"
                && layer != LayerMask.NameToLayer("T4M")
                && layer != LayerMask.NameToLayer("Character")
                && layer != LayerMask.NameToLayer("Water")
                && layer != LayerMask.NameToLayer("RuntimeTerrain")
                )
            {
                Renderer renderer = obj.GetComponent<Renderer>();
                // An excluded tag or layer, or a blocker without a Renderer, returns before any
                // restore, so the previously faded object keeps its faded state.
                if (renderer == null) return;

                // The old object must be restored before last_obj is overwritten, because
                // afterwards its materials can no longer be reached.
                if (last_obj != null) RestoreLastObj();
                last_obj = obj;
                foreach (Material mat in renderer.materials)
                {
                    string shader_name = mat.shader.name;
                    if (shader_name.Equals("Standard"))
                    {
                        // The mode is recorded before the switch, so restoring returns e.g. an
                        // Opaque material to Opaque rather than leaving it Transparent.
                        dict[mat] = GetBlendMode(mat);
                        SetupMaterialWithBlendMode(mat, BlendMode.Transparent);
                    }
                    if (shader_name.Equals("Legacy Shaders/Diffuse"))
                    {
                        dict2[mat] = mat.shader;
                        mat.shader = Shader.Find("Legacy Shaders/Transparent/Diffuse");
                    }
                    // Alpha is applied to every material, so one with neither shader only has its
                    // color alpha changed.
                    Color c = mat.color;
                    c.a = alpha;
                    mat.SetColor("_Color", c);
                }
            }
        }
        else if (last_obj != null)
        {
            RestoreLastObj();
        }
    }

    private void RestoreLastObj()
    {
        var renderer = last_obj.GetComponent<Renderer>();
        if (renderer == null) return;

        foreach (Material mat in renderer.materials)
        {
            string shader_name = mat.shader.name;
            // The shader-name checks together with the dictionary lookups limit restoration to
            // materials this component changed, while every material gets alpha 1 back.
            if (shader_name.Equals("Standard") && dict.ContainsKey(mat))
            {
                BlendMode bm = dict[mat];
                SetupMaterialWithBlendMode(mat, bm);
            }
            if (shader_name.Equals("Legacy Shaders/Transparent/Diffuse") && dict2.ContainsKey(mat))
            {
                mat.shader = dict2[mat];
            }
            Color c = mat.color;
            c.a = 1f;
            mat.SetColor("_Color", c);
        }

        dict.Clear();
        last_obj = null;
    }

    public BlendMode GetBlendMode(Material material)
    {
        // The RenderType tag is read without fallback. For example, Transparent with only
        // _ALPHABLEND_ON gives Fade and Transparent with only _ALPHAPREMULTIPLY_ON gives
        // Transparent, while any other tag or keyword mix gives Opaque.
        string tag = material.GetTag("RenderType", false);
        if (tag.Equals("TransparentCutout"))
        {
            return BlendMode.Cutout;
        }
        else if (tag.Equals("Transparent"))
        {
            if (!material.IsKeywordEnabled("_ALPHATEST_ON") && material.IsKeywordEnabled("_ALPHABLEND_ON") && !material.IsKeywordEnabled("_ALPHAPREMULTIPLY_ON"))
            {
                return BlendMode.Fade;
            }
            else if (!material.IsKeywordEnabled("_ALPHATEST_ON") && !material.IsKeywordEnabled("_ALPHABLEND_ON") && material.IsKeywordEnabled("_ALPHAPREMULTIPLY_ON"))
            {
                return BlendMode.Transparent;
            }
        }
        return BlendMode.Opaque;
    }

    /// <summary>
    /// The Standard shader's four rendering modes, each of which SetupMaterialWithBlendMode can
    /// write.
    /// </summary>
    public enum BlendMode
    {
        Opaque,
        Cutout,
        Fade,
        Transparent
    }

    public void SetupMaterialWithBlendMode(Material material, BlendMode blendMode)
    {
        switch (blendMode)
        {
            case BlendMode.Opaque:
                material.SetOverrideTag("RenderType", "");
                material.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                material.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
                material.SetInt("_ZWrite", 1);
                material.DisableKeyword("_ALPHATEST_ON");
                material.DisableKeyword("_ALPHABLEND_ON");
                material.DisableKeyword("_ALPHAPREMULTIPLY_ON");
                // A value of -1 makes the material use its shader's default render queue.
                material.renderQueue = -1;

                break;
            case BlendMode.Cutout:
                material.SetOverrideTag("RenderType", "TransparentCutout");
                material.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                material.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
                material.SetInt("_ZWrite", 1);
                material.EnableKeyword("_ALPHATEST_ON");
                material.DisableKeyword("_ALPHABLEND_ON");
                material.DisableKeyword("_ALPHAPREMULTIPLY_ON");
                // 透明度测试队列
                material.renderQueue = (int)UnityEngine.Rendering.RenderQueue.AlphaTest;
                break;
            case BlendMode.Fade:
                material.SetOverrideTag("RenderType", "Transparent");
                // Classic alpha blending, src*alpha + dst*(1-alpha), with depth writes off so that
                // objects behind still draw.
                material.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
                material.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
                material.SetInt("_ZWrite", 0);
                material.DisableKeyword("_ALPHATEST_ON");
                material.EnableKeyword("_ALPHABLEND_ON");
                material.DisableKeyword("_ALPHAPREMULTIPLY_ON");
                //透明队列
                material.renderQueue = (int)UnityEngine.Rendering.RenderQueue.Transparent;
                break;
            case BlendMode.Transparent:
                material.SetOverrideTag("RenderType", "Transparent");
                // Premultiplied blending: the source color is added unscaled and the destination
                // is scaled by 1-alpha.
                material.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                material.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
                material.SetInt("_ZWrite", 0);
                material.DisableKeyword("_ALPHATEST_ON");
                material.DisableKeyword("_ALPHABLEND_ON");
                material.EnableKeyword("_ALPHAPREMULTIPLY_ON");
                // 透明队列
                material.renderQueue = (int)UnityEngine.Rendering.RenderQueue.Transparent;
                break;
            default:
                break;
        }
    }

}
