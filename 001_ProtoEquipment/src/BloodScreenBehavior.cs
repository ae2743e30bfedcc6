/*
 * Full-screen blood overlay. While autoFadeOut is on, Update moves bloodAmount back and forth
 * between minAlpha and maxAlpha. OnRenderImage passes that value to material as _BlendAmount and
 * blits the camera image through the material.
 */
using UnityEngine;

public class BloodScreenBehavior : MonoBehaviour
{
    public bool autoFadeOut = true;
    public float bloodAmount;
    public float maxAlpha = 1f;
    public float minAlpha;
    public Material material;
    private bool reverse;
    public float updateSpeed = 1f;

    private void Start()
    {
        bloodAmount = minAlpha;
        reverse = false;
    }

    public void Update()
    {
        if (autoFadeOut)
        {
            // Take minAlpha 0, maxAlpha 1 and updateSpeed 1. The value climbs from 0 to 1 in about
            // a second, is clamped and reversed, then falls back to 0 over the next second, and
            // the cycle repeats.
            if (!reverse)
            {
                bloodAmount += updateSpeed * Time.deltaTime;
                if (bloodAmount > maxAlpha)
                {
                    bloodAmount = maxAlpha;
                    reverse = true;
                }
            }
            else
            {
                bloodAmount -= updateSpeed * Time.deltaTime;
                if (bloodAmount < minAlpha)
                {
                    bloodAmount = minAlpha;
                    reverse = false;
                }
            }
        }
    }

    private void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        // Outside play mode, or whenever bloodAmount is 0 or below, the image is copied unchanged.
        // At the bottom of a cycle with minAlpha 0, this path is taken for that frame.
        if (Application.isPlaying && (bloodAmount > 0f))
        {
            material.SetFloat("_BlendAmount", bloodAmount);
            Graphics.Blit(source, destination, material);
        }
        else
        {
            Graphics.Blit(source, destination);
        }
    }
}
