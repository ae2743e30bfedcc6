// Stands in for Camera Filter Pack's grey-scale filter: turned on and off only (nothing is rendered).
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class CameraFilterPack_Color_GrayScale : MonoBehaviour
{
    [Range(0f, 1f)] public float _Fade = 1f;
}
