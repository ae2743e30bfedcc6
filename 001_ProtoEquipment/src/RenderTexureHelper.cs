/*
 * Points the attached UITexture's material at a RenderTexture, on Awake from the field and later
 * through SetRenderTexture.
 */
using UnityEngine;

public class RenderTexureHelper : MonoBehaviour
{
	public RenderTexture texture;

	private void Awake()
	{
		GetComponent<UITexture>().material.mainTexture = texture;
	}

	public void SetRenderTexture(RenderTexture texture)
	{
		this.texture = texture;
		GetComponent<UITexture>().material.mainTexture = texture;
	}
}
