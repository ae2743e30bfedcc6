// Stands in for a camera component that renders the layers in depthTextureMask into a depth texture: the mask is kept (nothing is rendered).
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class CameraDepthTexture : MonoBehaviour
{
    public LayerMask depthTextureMask;
}
