// Stands in for a camera blur image effect: turned on and off only (nothing is rendered).
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class SimpleBlur : MonoBehaviour
{
    public float blurSize = 1f;
    public int iterations = 2;
}
