using UnityEngine;

/// <summary>
/// One 3D preview drawn for the UI: the camera that renders it into its own texture
/// (camera.targetTexture). Callers set the camera's projection and aim it at the model.
/// </summary>
public class RenderTextureUnit
{
    public Camera camera;

    public RenderTextureUnit(Camera camera)
    {
        this.camera = camera;
    }
}
