using UnityEngine;

/// <summary>
/// Sits on a body part prefab: the materials a request's matIndex picks from, and the index of the
/// renderer material that the picked one's properties are copied into.
/// </summary>
public class BodyElementMaterialInfo : MonoBehaviour
{
    public Material[] replaceMaterial;
    public int shaderIndex;
}
