using UnityEngine;

/// <summary>
/// Sits on the root of every map scene and hands SceneViewObject what the scene holds: its main
/// camera, its size, its two pathfinding meshes, its ambient sound object and its skyboxes.
/// </summary>
public class SteinSceneData : MonoBehaviour
{
    public Camera mainCamera;
    /// <summary>The camera keeps the far field of view of the scene camera.</summary>
    public bool cameraForFarFov;
    public Vector2 sceneSize;
    public GameObject pathfindingMesh;
    public GameObject pathfindingMesh2;
    public GameObject sceneSounds;
    /// <summary>Skyboxes a position change can switch to; skyBox n of the server is index n - 1.</summary>
    public Material[] skyBoxMat;
}
