/*
 * Organ components run one phase of a scene mechanism. They are set up from a chain id and phase
 * data, then activated, and they report completion through OnOrganCompleteInvoke. OrganGame hands
 * its phase to the game manager and passes the result back. OrganAnimator loads a model,
 * optionally places a blocking collider, and plays an animation, effect, sound or camera shake. It
 * completes at once when there is no animation, or later through animator events, with a 7-second
 * fallback. Deactivation re-enables auto fight and, in the animator, hides the block without
 * reporting completion.
 */
using UnityEngine;
using System.Collections;
using System;

public class OrganBase : MonoBehaviour
{
	public int mChainId;
    public ProtoOrgan.OrganPhaseItem mOrganPhaseItem;

	public OrganComplete OnOrganCompleteInvoke;

	/// <summary>
	/// Init must come before Active, since Active reads mOrganPhaseItem.
	/// </summary>
	public virtual void Init(int nChainId, ProtoOrgan.OrganPhaseItem pPhaseInfo)
	{
		mChainId = nChainId;
		mOrganPhaseItem = pPhaseInfo;
	}

	public virtual void Active()
	{
		
	}

	public virtual void DeActive()
	{
        // Auto fight is switched back on, except in the StartGameInst scene.
        if (SteinSceneManager.GetInstance().sceneType != SceneType.StartGameInst)
        {
            AutoFightManager.GetInst().SetAutoFightState(true, false);
        }
    }
	public void OnDisable()
	{
		// This also stops OrganAnimator's 7-second fallback coroutine when the object is disabled.
		StopAllCoroutines();
	}
}

public class OrganGame : OrganBase
{
	public override void Active()
	{
		base.Active();

		// The organ passes itself along so the game's result can come back through
		// OnGameOverInvoke.
		GameMainManager.GetInstance().RefreshCausalGamesInfo(mOrganPhaseItem.gameItem.detail, this);
	}

	public void OnGameOverInvoke(bool bSucces)
	{
		if(OnOrganCompleteInvoke != null)
		{
			OnOrganCompleteInvoke(this, bSucces);
		}
	}
}

public class OrganAnimator : OrganBase
{
	private Model mAnimatorMode;
	/// <summary>
	/// This starts true, so completion events are ignored until a ShowBlock event sets it to false.
	/// </summary>
	private bool bComplete = true;

    private IDisposable mSubscription;

    private bool mHasActive;
    private GameObject mBlock = null;
	public override void Active()
	{
		base.Active();

        // OnActorModelLoadReady checks this flag so it won't hide a model that finished loading
        // after activation.
        mHasActive = true;
		if(!mOrganPhaseItem.animationEffectItem.firstShow)
		{
            if (mAnimatorMode != null && mAnimatorMode.transform != null)
            {
                mAnimatorMode.transform.gameObject.SetActive(true);
            }
            // With no animation, completion happens here at once: the block is hidden, the camera
            // shakes if shock is set, and the callback gets true. This only happens in the
            // non-firstShow branch.
            if (string.IsNullOrEmpty(mOrganPhaseItem.animationEffectItem.animationId))
			{
				if(mBlock != null)
				{
					mBlock.SetActive(false);
				}

                if (mOrganPhaseItem.animationEffectItem.shock > 0)
                {
                    SteinSceneCamManager.GetInstance().mainCamera.ShakeCam(mOrganPhaseItem.animationEffectItem.shock * 1.0f);
                }
                if (OnOrganCompleteInvoke != null)
                {
                    OnOrganCompleteInvoke(this, true);
                }
            }
        }

		// With an animation, completion arrives later through OnAnimatorEvent or TryFixAnimator.
		if(!string.IsNullOrEmpty(mOrganPhaseItem.animationEffectItem.animationId))
		{
			if(mAnimatorMode != null && mAnimatorMode.transform != null)
			{
                mAnimatorMode.PlayerActionWithStr(mOrganPhaseItem.animationEffectItem.animationId, 0, 1);
			}
		}

		if(mAnimatorMode != null && !string.IsNullOrEmpty(mOrganPhaseItem.animationEffectItem.effectBip))
		{
			Transform tChild = FindChild(mAnimatorMode.transform, mOrganPhaseItem.animationEffectItem.effectBip);
			if(tChild != null)
			{
				tChild.gameObject.SetActive(true);
			}
		}

        if (mOrganPhaseItem.animationEffectItem.musicId != 0)
        {
            AudioManager.GetInstance().PlayCombatSound(mOrganPhaseItem.animationEffectItem.musicId, null);
        }
	}

    void OnDestroy()
    {
        if (mSubscription != null)
        {
            mSubscription.Dispose();
        }
    }

    public override void Init(int nChainId, ProtoOrgan.OrganPhaseItem pPhaseInfo)
	{
		base.Init(nChainId, pPhaseInfo);

        mHasActive = false;
        // The block is a cube of side blockRadius on the CameraFovObj layer. blockX and blockZ are
        // used as given, while the model's x and z are divided by 100.
        if (pPhaseInfo.animationEffectItem.blockRadius > 0)
        {
            mBlock = new GameObject();
            mBlock.layer = (int)GameLayerMask.CameraFovObj;
            RefreshObjPosAndRotate(mBlock.transform, pPhaseInfo.animationEffectItem.blockX, pPhaseInfo.animationEffectItem.blockZ, pPhaseInfo.animationEffectItem.blockDir);

            BoxCollider bc = mBlock.AddComponent<BoxCollider>();
            bc.size = Vector3.one * pPhaseInfo.animationEffectItem.blockRadius;
            bc.center = Vector3.zero;
        }

        if (!string.IsNullOrEmpty(pPhaseInfo.animationEffectItem.bodyParts))
        {
            // A model is built only when bodyParts is set. Its animator events are subscribed
            // here, and the subscription is disposed in OnDestroy.
            var protoDataBean = SpriteProtoData.Create(pPhaseInfo.animationEffectItem.bip.ToString(), pPhaseInfo.animationEffectItem.bodyParts);
            mAnimatorMode = new Model();
            mAnimatorMode.OnLoadReadyInvoke = OnActorModelLoadReady;

            mAnimatorMode.ChangeView(protoDataBean.bipResName, protoDataBean.bodypartDic);
            MessengerBehaviour BehaviourMessenger = SteinGeneralUtils.EnsureComponent<MessengerBehaviour>(mAnimatorMode.transform.gameObject);
            mSubscription = BehaviourMessenger.Messenger.Subscribe<AnimatorEventMessage>(OnAnimatorEvent);
        }

		if(!mOrganPhaseItem.animationEffectItem.firstShow && mAnimatorMode != null && mAnimatorMode.transform != null)
		{
            mAnimatorMode.transform.gameObject.SetActive(false);
        }
    }

    private void OnActorModelLoadReady()
    {
        // Loading may finish before or after Active, so the hiding below depends on mHasActive.
        mAnimatorMode.transform.parent = transform;

        RefreshObjPosAndRotate(mAnimatorMode.transform, mOrganPhaseItem.animationEffectItem.x/100f, mOrganPhaseItem.animationEffectItem.z/100f, mOrganPhaseItem.animationEffectItem.dir);
        
        mAnimatorMode.transform.localScale = Vector3.one;
        mAnimatorMode.transform.GetChild(0).transform.localScale = Vector3.one;
        NGUITools.SetLayer(mAnimatorMode.transform.gameObject, (int)GameLayerMask.Steins);

        if (!mOrganPhaseItem.animationEffectItem.firstShow)
        {
            if (!mHasActive && mAnimatorMode != null && mAnimatorMode.transform != null)
            {
                mAnimatorMode.transform.gameObject.SetActive(false);
            }
        }

        if (!string.IsNullOrEmpty(mOrganPhaseItem.animationEffectItem.effectBip) && !mHasActive)
        {
            Transform tChild = FindChild(mAnimatorMode.transform, mOrganPhaseItem.animationEffectItem.effectBip);
            if (tChild != null)
            {
                tChild.gameObject.SetActive(false);
            }
        }
    }

    private void RefreshObjPosAndRotate(Transform pT, float x, float z, int dir)
    {
        pT.position = new Vector3(x, 0, z);
        RaycastHit raycastObj;
        // The ray starts 500 units up and reaches 800 units down, on the Terrain layer only, so
        // ground from y=500 to y=-300 is found. Otherwise y stays 0.
        if (Physics.Raycast(pT.position + new Vector3(0, 500, 0), -Vector3.up, out raycastObj, 800, 1 << (int)GameLayerMask.Terrain))
        {
            pT.position = new Vector3(raycastObj.point.x, raycastObj.point.y, raycastObj.point.z);
        }

        Vector3 deltaVector = SteinSceneCommon.DirToFacePoint(dir, Vector3.zero);
        // Only yaw is kept. A zero direction leaves the rotation unchanged.
        if (deltaVector != Vector3.zero)
        {
            Quaternion newRotation = Quaternion.LookRotation(deltaVector);
            Vector3 newEulerAngle = newRotation.eulerAngles;
            newEulerAngle.z = 0;
            newEulerAngle.x = 0;
            newRotation = Quaternion.Euler(newEulerAngle);
            pT.rotation = newRotation;
        }
    }

    protected virtual void OnAnimatorEvent(AnimatorEventMessage eventArgs)
    {
        // int.Parse throws FormatException if EventID is not an integer.
        switch (int.Parse(eventArgs.EventID))
        {
            case (int)ProtoOrgan.Organ_Event_Type.Organ_Type_ShowBlock:
                bComplete = false;
                StartCoroutine(TryFixAnimator());
                break;
            case (int)ProtoOrgan.Organ_Event_Type.Organ_Type_Complete:
            case (int)ProtoOrgan.Organ_Event_Type.Organ_Type_CompleteOver:
                // This guard makes Complete and CompleteOver together fire the callback only once.
                if (!bComplete)
                {
                    bComplete = true;

                    if (mBlock != null)
                    {
                        mBlock.SetActive(false);
                    }

                    if (OnOrganCompleteInvoke != null)
                    {
                        OnOrganCompleteInvoke(this, true);
                    }
                }
                break;
        }
    }

    IEnumerator TryFixAnimator()
    {
        // After 7 seconds without a completion event, the organ completes anyway.
        yield return new WaitForSeconds(7f);
        if (!bComplete)
        {
            bComplete = true;

            if (mBlock != null)
            {
                mBlock.SetActive(false);
            }

            if (OnOrganCompleteInvoke != null)
            {
                OnOrganCompleteInvoke(this, true);
            }
        }
    }

    /// <summary>
    /// Searches depth-first: a direct child by name first, then each child's subtree in order,
    /// returning the first match or null.
    /// </summary>
    Transform FindChild(Transform pParent, string pName)
    {
        if (pParent != null)
        {
            Transform child = pParent.Find(pName);
            if (child == null)
            {
                foreach (Transform t in pParent)
                {
                    Transform tTemp = FindChild(t, pName);
                    if(tTemp != null)
                    {
                        return tTemp;
                    }
                }
                return null;
            }
            else
            {
                return child;
            }
        }
        else
        {
            return null;
        }
    }

    public override void DeActive()
    {
        base.DeActive();
        StopAllCoroutines();
        // Deactivation marks the organ complete and hides the block, but does not invoke the
        // completion callback.
        if(!bComplete)
        {
            bComplete = true;

            if (mBlock != null)
            {
                mBlock.SetActive(false);
            }
        }
    }
}
