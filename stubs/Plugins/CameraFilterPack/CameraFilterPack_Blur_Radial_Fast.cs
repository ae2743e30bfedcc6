// Stands in for Camera Filter Pack's fast radial blur: its shared strength (ChangeValue) and settings are kept (nothing is rendered).
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class CameraFilterPack_Blur_Radial_Fast : MonoBehaviour
{
    /// <summary>The blur strength shared by every radial blur filter.</summary>
    public static float ChangeValue;

    [Range(-0.5f, 0.5f)] public float Intensity = 0.125f;
    [Range(-1f, 1f)] public float MovX = 0.5f;
    [Range(-1f, 1f)] public float MovY = 0.5f;
}
