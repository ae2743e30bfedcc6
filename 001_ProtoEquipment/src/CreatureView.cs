/*
 * Wraps a CreatureAvatar and an ACreatureAnimatorBase on one GameObject for display-only
 * creatures. CreateCreatureView instantiates a cached prefab, and Init wires up the avatar and the
 * animator. ChangeBip releases the animator and starts a skeleton load; when the avatar reports
 * the skeleton loaded, the animator is initialised on it, the view's own event fires and any
 * queued weapon draw or holster runs. Body-part requests and visual changes go to the avatar, and
 * most animation calls pass straight to the animator.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

/// <summary>
/// <b>CreatureView是CreatureAvatar与CreatureRenderer的合并，用于某些不需要逻辑的地方</b>
/// </summary>
public class CreatureView : MonoBehaviour, ICreatureBip, IAnimatalbeCreature
{
    private const string CREATURE_PREFAB_PATH = "Creature/CreatureView";

    /// <summary>
    /// Loaded from Resources on the first CreateCreatureView call and reused by every later call.
    /// </summary>
    private static GameObject sCreaturePrefab;

    public CreatureAvatar mAvatar;
    public ACreatureAnimatorBase mSteinAimator;
    private bool mUseShadow = true;
    /// <summary>
    /// Remembered so parts that finish loading later get the same visibility; see
    /// HandleOnBodypartReady.
    /// </summary>
    public bool mShowBodyPart = true;


    /// <summary>
    /// Returns the prefab's CreatureView component, or null if the prefab has none. Init still has
    /// to be called before skeletons or parts are requested.
    /// </summary>
    public static CreatureView CreateCreatureView()
    {
        if (sCreaturePrefab == null)
        {
            sCreaturePrefab = Resources.Load<GameObject>(CREATURE_PREFAB_PATH);
        }
        GameObject view = GameObject.Instantiate(sCreaturePrefab);
        view.layer = 8;
        return view.GetComponent<CreatureView>();
    }

    public bool UseShadow
    {
        get { return mUseShadow; }
        set
        {
            mUseShadow = value;
            mAvatar.UseShadow = value;
        }
    }

    public bool BipReady
    {
        get { return mAvatar.IsBipReady; }
    }

    /// <summary>
    /// Subscribes to the avatar's events; they stay attached until Release, which unsubscribes
    /// them. Calling Init twice on the same view would subscribe the handlers twice.
    /// </summary>
    public void Init()
    {
        mAvatar = SteinGeneralUtils.EnsureComponent<CreatureAvatar>(gameObject);
        mAvatar.UseShadow = mUseShadow;
        mAvatar.OnAvatarBipLoaded += HandleOnAvatarBipLoaded;
        mAvatar.OnBodypartReady += HandleOnBodypartReady;
        mSteinAimator = SteinGeneralUtils.EnsureComponent<CreatureMacanimAnimator>(gameObject);
    }

    /// <summary>
    /// Applies the view's current visibility before forwarding, so a part loaded after
    /// ShowBodyPart(false) starts hidden.
    /// </summary>
    private void HandleOnBodypartReady(CreatureBodypart bodypart)
    {
        bodypart.ShowBodyPart(mShowBodyPart);
        InvokeBodypartReady(bodypart);
    }

    /// <summary>
    /// The animator is released first because it was initialised on the old skeleton; it is set up
    /// again in HandleOnAvatarBipLoaded.
    /// </summary>
    public void ChangeBip(string bipName)
    {
        ReleaseAnimator();
        mAvatar.LoadBip(bipName);
    }

    public void ChangeBodypart(CreatureCorporalityElementData bodypartData, bool bAdd = true)
    {
        if (bAdd)
        {
            mAvatar.TryLoadBodypartRes(bodypartData);
        }
        else
        {
            mAvatar.TryReleaseBodyPartRes(bodypartData.bodypartName);
        }
    }

    public CreatureBodypart GetBodypart(string name)
    {
        return mAvatar.GetBodypart(name);
    }

    /// <summary>
    /// After this, mAvatar is null, so calls that use it need another Init first.
    /// </summary>
    public void Release()
    {
        if (mAvatar == null)
            return;

        mAvatar.OnAvatarBipLoaded -= HandleOnAvatarBipLoaded;
        mAvatar.OnBodypartReady -= HandleOnBodypartReady;

        ReleaseAnimator();
        if (mAvatar != null)
        {
            mAvatar.Release();
            mAvatar = null;
        }
    }

    /// <summary>
    /// Releases animator and avatar contents but keeps mAvatar and its subscriptions, so the view
    /// can load a new skeleton through ChangeBip.
    /// </summary>
    public void ReleaseView()
    {
        if (mSteinAimator != null)
        {
            mSteinAimator.Release();
        }
        if (mAvatar != null)
        {
            mAvatar.ReleaseView();
        }
    }

    public void ShowBodyPart(bool show)
    {
        mShowBodyPart = show;
        mAvatar.ShowBodyPart(show);
    }

    /// <summary>
    /// The animator is initialised before listeners and queued weapon actions run, so both see a
    /// working animator.
    /// </summary>
    void HandleOnAvatarBipLoaded()
    {
        InitAnimator();
        InvokeCreatureBipLoadedEvent();

        //try operate weapon after animator init
        if (operateWeaponEvt != null)
        {
            operateWeaponEvt();
        }
    }

    private void InitAnimator()
    {
        mSteinAimator.Init(mAvatar.Bip);
    }

    private void ReleaseAnimator()
    {
        if (mSteinAimator != null)
        { mSteinAimator.Release(); }
    }

    public void Pause()
    {
        this.mSteinAimator.Pause();
    }
    public void Resume()
    {
        this.mSteinAimator.Resume();
    }
    public void AnimStop()
    {
        this.mSteinAimator.AnimStop();
    }

    public string GetCurAnimClip()
    {
        return this.mSteinAimator.GetCurClip();
    }

    public void CrossFade(int key)
    {
        this.mSteinAimator.CrossFade(key);
    }

    public void CrossFade(string name)
    {
        this.mSteinAimator.CrossFade(name);
    }

    public void AnimIdle()
    {
        this.mSteinAimator.Idle();
    }

    public void AnimBeginMove()
    {
        this.mSteinAimator.BeginMove();
    }

    public void AnimEndMove()
    {
        this.mSteinAimator.EndMove();
    }

    public void AnimOnRide(int rideType)
    {
        this.mSteinAimator.OnRide(rideType);
    }

    public void AnimUnRide()
    {
        this.mSteinAimator.UnRide();
    }

    public void AnimUpdateMove(float speedV, float speedH)
    {
        this.mSteinAimator.Move(speedV, speedH);
    }

    public void AnimDie(int type)
    {
        this.mSteinAimator.Die(type);
    }

    public void AnimBeHit(int hitType)
    {
        this.mSteinAimator.BeHit(hitType);
    }

    public void AnimKnockDown()
    {
        this.mSteinAimator.KnockDown();
    }

    /// <summary>
    /// Holds weapon actions requested before the skeleton was ready; HandleOnAvatarBipLoaded
    /// invokes them once it loads.
    /// </summary>
    private event SteinSimpleDele operateWeaponEvt;

    /// <summary>
    /// Before the skeleton is ready, this method queues itself. When the queue replays after
    /// loading, the skeleton is ready, so the call unsubscribes itself and draws. With Draw then
    /// Holster queued, both replay in that order.
    /// </summary>
    public void DrawWeapon()
    {
        if (mAvatar.IsBipReady)
        {
            operateWeaponEvt -= DrawWeapon;
            if (mSteinAimator != null)
                mSteinAimator.DrawWeapon();
        }
        else
        {
            operateWeaponEvt += DrawWeapon;
        }
    }

    public void HolsterWeapon()
    {
        if (mAvatar.IsBipReady)
        {
            operateWeaponEvt -= HolsterWeapon;
            if (mSteinAimator != null)
                mSteinAimator.HolsterWeapon();
        }
        else
        {
            operateWeaponEvt += HolsterWeapon;
        }
    }

    public void DrawWing(string id)
    {
        mAvatar.DrawWing(id);
    }

    public void HolsterWing()
    {
        mAvatar.HolsterWing();
    }

    public void HideWeapEffectPart(string pPart)
    {
        mAvatar.HideWeapEffectPart(pPart);
    }

    public void PackUpWeapon()
    {
        mAvatar.PackWeapon();
    }

    public void UnPackUpWeapon()
    {
        mAvatar.UnPackWeapon();
    }

    public void AnimPlayAction(int id)
    {
        mSteinAimator.PlayAction(id);
    }

    public void AnimPlayActionWithStr(string pStr, int type = 0, int value =1)
    {
        mSteinAimator.PlayActionWithStr(pStr, type, value);
    }

    public bool IsInAtkAction()
    {
        return mSteinAimator.IsInAtkAction();
    }

    public void AnimStopAction(int id)
    {
        mSteinAimator.StopAction(id);
    }

    public void AnimTalk()
    {
        mSteinAimator.Talk();
    }

    public void AnimReset()
    {
        mSteinAimator.Reset();
    }

    public void AnimSearch(bool playOrStop)
    {
        mSteinAimator.Search(playOrStop);
    }

    public void AnimCollect(bool playOrStop)
    {
        mSteinAimator.Collect(playOrStop);
    }

    public void AnimWakuang(bool playOrStop)
    {
        mSteinAimator.Wakuang(playOrStop);
    }

    /// <summary>
    /// Weapons move to the back bone while the action plays and return to their own bones when it
    /// stops.
    /// </summary>
    public void AnimGiveExp(bool playOrStop, bool bGiveExp1)
    {
        mSteinAimator.GiveExp(playOrStop, bGiveExp1);
        if (playOrStop)
        {
            mAvatar.PackWeapon();
        }
        else
        {
            mAvatar.UnPackWeapon();
        }
    }

    public void AnimRest()
    {
        mSteinAimator.Rest();
    }

    public void AnimBaiTang()
    {
        mSteinAimator.BaiTang();
    }

    public void AnimJumpDown(bool bReset)
    {
        mSteinAimator.JumpDown(bReset);
    }

    public void AnimFallDown()
    {
        mSteinAimator.FallDown();
    }

    public void Dance()
    {
        mSteinAimator.Dance();
    }

    public void IdleActionDo(int type)
    {
        mSteinAimator.IdleActionDo(type);
    }

    public void IdleActionUndo()
    {
        mSteinAimator.IdleActionUndo();
    }

    public void AnimTriggerAction(bool active)
    {
        mSteinAimator.TriggerAction(active);
    }

    public void AnimPlaySkillNotice()
    {
        if (mSteinAimator != null)
            mSteinAimator.PlayNotice();
    }

    public float AnimSpeed
    {
        get { return mSteinAimator.AnimSpeed; }
        set { mSteinAimator.AnimSpeed = value; }
    }

    public Transform GetTransform
    {
        get { return transform; }
    }

    /// <summary>
    /// An empty name returns the view's transform. After Init, the avatar lives on this same
    /// GameObject, so its fallback when no skeleton is loaded is the same transform.
    /// </summary>
    public Transform FindBone(string boneName)
    {
        if (string.IsNullOrEmpty(boneName))
        {
            return transform;
        }
        return mAvatar.FindBone(boneName);
    }

    public event SteinIntDele OnSteinAnimEvent;

    public event SteinSimpleDele OnCreatureBipLoaded;
    protected void InvokeCreatureBipLoadedEvent()
    {
        if (OnCreatureBipLoaded != null)
        {
            OnCreatureBipLoaded.Invoke();
        }
    }

    public event BodypartReadyDele OnBodypartReady;
    protected void InvokeBodypartReady(CreatureBodypart bodypart)
    {
        if (OnBodypartReady != null)
        {
            OnBodypartReady(bodypart);
        }
    }

    /// <summary>
    /// The alpha setters below pass straight to the avatar, which applies them to every loaded
    /// part, or for SetWingAlpha to the wing only.
    /// </summary>
    public void SetAlpha(float alphaValue)
    {
        mAvatar.SetAlpha(alphaValue);
    }

    public void SetHideAlpha(bool bHide)
    {
        mAvatar.SetHideAlpha(bHide);
    }

    public void SetHideAlphaParam(float nHide)
    {
        mAvatar.SetHideAlphaParam(nHide);
    }

    public void SetWingAlpha(float aValue)
    {
        mAvatar.SetWingAlpha(aValue);
    }
}
