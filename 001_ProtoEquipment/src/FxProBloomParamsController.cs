/*
 * Pushes three inspector sliders into a sibling FxPro component's bloom settings each frame while
 * its bloom is on.
 */
using UnityEngine;

public class FxProBloomParamsController : MonoBehaviour
{
	private FxPro fxPro;
	
	[Range(0, 0.99f)]
	public float BloomThreshold = 0.8f;
	
	[Range(0, 3)]
	public float BloomIntensity = 1.5f;
	
	[Range(0.01f, 3)]
	public float BloomSoftness = 0.5f;
	
    void Start()
    {
        fxPro = GetComponent<FxPro>();
    }
	
    void Update()
    {
        // Skips when Start found no FxPro on this object, or when bloom is disabled.
        if (fxPro == null || !fxPro.BloomEnabled) return;

        fxPro.BloomParams.BloomThreshold = BloomThreshold;
		fxPro.BloomParams.BloomIntensity = BloomIntensity;
		fxPro.BloomParams.BloomSoftness = BloomSoftness;
    }
}
