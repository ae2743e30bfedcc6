/*
 * Defines the abstract animation interface for a creature: subclasses implement playback control,
 * cross-fading, clip queries and the state-machine verbs for moving, riding, dying, being hit,
 * gathering and idle actions. The base class itself handles only binding. Init stores the skeleton
 * object and makes sure that object carries an AnimatorEventListener. Release clears the reference
 * and destroys that listener. Call Init before anything that relies on mBipGo or mListener, and
 * call Release when the skeleton is thrown away.
 */
using UnityEngine;

public abstract class ACreatureAnimatorBase : MonoBehaviour
{
	protected float mAnimSpeed;
	protected GameObject mBipGo;
	/// <summary>
	/// Set by BindDispatcher to the listener on the skeleton object; UnBindDispatcher destroys that
	/// component again.
	/// </summary>
	protected AnimatorEventListener mListener;

	public abstract float AnimSpeed{set;get;}

	public abstract void Pause();
	public abstract void Resume();
	public abstract void AnimStop();
    public abstract void CrossFade(int key);
    public abstract void CrossFade(string name);

    public abstract string GetCurClip();

	#region Anim state Machine
	public abstract void Idle();
	public abstract void BeginMove();
	public abstract void EndMove();
	public abstract void OnRide(int rideType);
	public abstract void UnRide();
	public abstract void Move(float vSpeed, float hSpeed);
	public abstract void Die(int type);
	public abstract void BeHit(int type);
	public abstract void KnockDown();
	public abstract void Talk();
	public abstract void Reset();
	public abstract void Search(bool playOrStop);
	public abstract void Collect(bool playOrStop);
	public abstract void Wakuang(bool playOrStop);
	public abstract void GiveExp(bool playOrStop, bool bGiveExp1);
    public abstract void BaiTang();
	public abstract void Rest();
	public abstract void JumpDown(bool bReset);
	public abstract void FallDown();
	public abstract void Dance();
	public abstract void IdleActionDo(int type);
	public abstract void IdleActionUndo();
	public abstract void PlayAction(int id);
    public abstract void PlayActionWithStr(string pStr, int type, int value);
	public abstract bool IsInAtkAction();
	public abstract void StopAction(int id);
	public abstract void TriggerAction(bool active);
	public abstract void PlayNotice();
	#endregion

	/// <summary>
	/// Virtual so subclasses can extend setup; an override should call base.Init so the skeleton
	/// reference and listener binding still happen.
	/// </summary>
	public virtual void Init(GameObject bipGo)
	{
		mBipGo = bipGo;
		BindDispatcher(bipGo);
	}

	/// <summary>
	/// The reference is cleared before the listener is destroyed; the listener is reached through
	/// mListener, so clearing mBipGo first does not affect it.
	/// </summary>
	public virtual void Release()
	{
		mBipGo = null;
		UnBindDispatcher();
	}
	public virtual void DrawWeapon()
	{
		
	}

	public virtual void HolsterWeapon()
	{
		
	}

    /// <summary>
    /// Declared here but not raised anywhere in this class.
    /// </summary>
    public event SteinIntDele OnSteinAnimEvent;
	

	#region 事件监听
	protected void BindDispatcher(GameObject bip)
	{
		mListener = SteinGeneralUtils.EnsureComponent<AnimatorEventListener>(bip);
	}

	
	protected void UnBindDispatcher()
	{
		// Covers Release without an earlier Init, when no listener was ever bound.
		if (mListener != null)
		{
			SteinGeneralUtils.DestroyComponent(mListener);
		}
	}
	#endregion
}
