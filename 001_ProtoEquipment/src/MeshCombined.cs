/*
 * On Awake, gathers every MeshRenderer under this object and gives each shared material the shader
 * found again by its own name. If SceneCombineMesh is enabled, it then static-batches those
 * renderers' objects under this root. With fewer than two renderers it does nothing.
 */
using UnityEngine;

public class MeshCombined : MonoBehaviour
{
	void Awake() 
	{
        GameObject rootGo = this.gameObject;
        MeshRenderer[] meshRendererList = rootGo.GetComponentsInChildren<MeshRenderer>();

        if (meshRendererList == null || meshRendererList.Length <= 1)
            return;

        // 把子mesh依次读入
        GameObject[] goList = new GameObject[meshRendererList.Length];
        for (int i = 0; i < meshRendererList.Length; ++i)
        {
            goList[i] = meshRendererList[i].gameObject;

            //美术不能用动态shader，要求项目组修改shader.
            Material[] materials = meshRendererList[i].sharedMaterials;
            foreach (Material material in materials)
            {
                if (material != null)
                    material.shader = Shader.Find(material.shader.name);
            }
        }

        // Combining runs after the shader pass, so the batched renderers keep the re-found
        // shaders.
        if(SettingsData.GetInstance().SceneCombineMesh)
            StaticBatchingUtility.Combine(goList, rootGo);
    }

}
