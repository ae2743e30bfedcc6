/*
 * Coroutine, to be started with StartCoroutine: it waits the given seconds, plays a particle
 * effect on this object, then destroys the object 0.2 seconds later.
 */
using System.Collections;
using UnityEngine;

public class IconEffect : MonoBehaviour
{
	public IEnumerator Play(float second)
	{
		yield return new WaitForSeconds(second);
		ParticleEffectProxy effectProxy_SaveBtn = new ParticleEffectProxy(base.gameObject);
		effectProxy_SaveBtn.Play(23267.ToString());
		yield return new WaitForSeconds(0.2f);
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
