/*
 * On Awake, walks the active MeshRenderers under this object, itself included. Each non-null
 * shared material gets the shader that Shader.Find returns for its own shader's name, and a failed
 * lookup leaves the shader as it was. Changes apply to the shared materials, so other renderers
 * using them change too.
 */
using UnityEngine;

public class ShaderReFind : MonoBehaviour 
{
    void Awake()
    {
        GameObject go = gameObject;
        MeshRenderer[] meshArray = go.GetComponentsInChildren<MeshRenderer>();
        // With no renderer, nothing is re-bound.
        if (meshArray == null || meshArray.Length == 0)
            return;

        for(int i = 0; i < meshArray.Length; i++)
        {
            Material[] materialList = meshArray[i].sharedMaterials;
            foreach(Material material in materialList)
            {
                if (material != null)
                {
                    Shader shader = Shader.Find(material.shader.name);
                    if (shader != null)
                        material.shader = shader;
                }
            }
        }
    } 
}
