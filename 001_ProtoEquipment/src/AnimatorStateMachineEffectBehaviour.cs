/*
 * Attaches a copy of an effect prefab to a named bone under the animator while its animator state
 * is active, and destroys the copy when the state is left. OnStateEnter searches the hierarchy
 * depth-first and spawns the copy. If the state is entered again before an exit has cleared the
 * copy, it is restarted by toggling it off and on. OnStateExit detaches and destroys the copy, so
 * the next entry instantiates a fresh one.
 */
using UnityEngine;

public class AnimatorStateMachineEffectBehaviour : StateMachineBehaviour
{
	public GameObject EffectObj;
	public string BindBipName;
	private GameObject cloneEffectObj;

	public AnimatorStateMachineEffectBehaviour() { }

	Transform FindTransformChild(Transform pParent, string pChildName)
	{
		// An empty or null name binds the effect to the animator's own transform.
		if(string.IsNullOrEmpty(pChildName))
		{
			return pParent;
		}

		if(pParent.childCount == 0)
			return null;

		// Transform.Find checks direct children first; only then are descendants searched
		// depth-first, so the first match in child order wins.
		var trans = pParent.Find(pChildName);
		if(trans != null)
		{ return trans; }

		foreach(var child in pParent)
		{
			var t = FindTransformChild(child as Transform, pChildName);
			if(t != null)
				return t;
		}
		return null;
	}

	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if(EffectObj == null || animator.gameObject == null)
			return;

		var bindTrans = FindTransformChild(animator.gameObject.transform, BindBipName);
		if(bindTrans == null)
			return;
	
		if(cloneEffectObj == null)
		{	
			cloneEffectObj = GameObject.Instantiate(EffectObj);
		}
		else
		{
			cloneEffectObj.SetActive(false);
			cloneEffectObj.SetActive(true);
		}
		cloneEffectObj.transform.parent = bindTrans;
		cloneEffectObj.transform.localPosition = Vector3.zero;
		cloneEffectObj.transform.localScale = Vector3.one;
		cloneEffectObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
		NGUITools.SetLayer(cloneEffectObj, bindTrans.gameObject.layer);

		if (animator.transform.parent != null)
		{
			var ParticleEffectComp = animator.transform.parent.GetComponent<ParticleEffectCompLow>();
			if (ParticleEffectComp != null)
			{
				ParticleEffectComp.RecaculateAll();
			}
		}
	}
	public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if(cloneEffectObj != null)
		{
			cloneEffectObj.transform.parent = null;
			// Detaching first takes the effect off the bone at once, since Destroy only takes
			// effect at the end of the frame.
			Destroy(cloneEffectObj);
			cloneEffectObj = null;
		}
	}
}
