/*
 * Sets the particle renderer's length scale to a distance times proportion, keeping the current
 * sign. When isPositivePos is false, it also moves the object to that length.
 */
using UnityEngine;

public class AdjustScaleElementObj : MonoBehaviour
{
    
	public bool isPositivePos = true;

	public float proportion = 1.0f;

	public void ResetScaleLength(float distance)
	{
		ParticleSystem startSys = GetComponent<ParticleSystem>();
		ParticleSystemRenderer render = startSys.GetComponent<Renderer>() as ParticleSystemRenderer;
		float rightScale = render.lengthScale;
		// Zero counts as negative, so a zero scale becomes negative.
		int rightFlag = rightScale > 0 ? 1 : -1;
        render.lengthScale = distance * rightFlag  * proportion;
		if (!isPositivePos)
		{
			// For example, distance 5, flag -1 and proportion 1 give local z = -5.
			Vector3 pos = new Vector3(0f, 0f, render.lengthScale);
			transform.localPosition = pos;
		}
	}
}
