using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A scene's camera settings as authored with the scene: what SteinCamera applies to the main and
/// story cameras, with per-layer cull distances and the image effects' settings.
/// </summary>
public class SceneCameraData : MonoBehaviour
{
    public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
    public Color backgroundColor = Color.black;
    public int cullingMask = -1;
    public bool orthographic;
    public float orthographicSize = 5f;
    public float fieldOfView = 60f;
    public float nearClipPlane = 0.3f;
    public float farClipPlane = 1000f;
    public List<LayerCullSetting> layerCullSetting = new List<LayerCullSetting>();

    public SceneCameraScreenOverlayData screenOverlayData;
    public SceneCameraMobileBloomData mobileBloomData;
    public SceneCameraBloomAndFlareData bloomAndFlareData;
}
