/*
 * Plays creature animation on a bip that uses Unity's legacy Animation component, resolving
 * numeric logic ids to clips through a LagecyCreatureAnimData list on the same object. Init must
 * be given the bip before clips can play; a CrossFade(int) issued earlier is held and replayed
 * once Init succeeds. CrossFade(int) looks the id up through findAnimClip and plays that clip,
 * while the string overloads fade to a clip by name. Speed, pause and resume write directly to
 * every AnimationState, and many requests, such as Move, Die or Talk, are empty overrides.
 */
using UnityEngine;

public class CreatureLagecyAnimator : ACreatureAnimatorBase
{
    public Animation creatureAnimation;

    protected LagecyCreatureAnimData creatureAnimData;

    protected bool _bipReady = false;
    /// <summary>
    /// -1 means nothing is pending; Init replays any stored id of 0 or more.
    /// </summary>
    protected int _cachedActionId = -1;
    public override float AnimSpeed
    {
        get { return mAnimSpeed; }
        set
        {
            mAnimSpeed = value;
            if (creatureAnimation == null) return;
            // Writes the speed to every state at once, so setting it while paused also resumes
            // playback at the new speed.
            foreach (AnimationState s in creatureAnimation)
            {
                s.speed = mAnimSpeed;
            }
        }
    }

    public override void Release()
    {
        base.Release();

        _bipReady = false;
        if (creatureAnimation != null)
        { creatureAnimation = null; }
        if (creatureAnimData != null)
        {
            creatureAnimData = null;
        }
    }

    /// <summary>
    /// These empty overrides, like the others below, make the matching requests no-ops on a legacy
    /// Animation bip.
    /// </summary>
    public override void Search(bool playOrStop)
    {
    }

    public override void Collect(bool playOrStop)
    {
    }

    public override void Wakuang(bool playOrStop)
    {
    }

    public override void GiveExp(bool playOrStop, bool bGiveExp1)
    {
    }

    public override void Rest()
    {
    }

    public override void Dance()
    {
    }

    public override void IdleActionDo(int type)
    {
    }

    public override void IdleActionUndo()
    {
    }

    public override void Init(GameObject bipGo)
    {
        if (bipGo == null)
        {
            Debug.LogError("CreatureLagecyAnimator init failed BipGo is NULL");
            return;
        }

        if (bipGo.GetComponent<Animation>() == null)
        {
            Debug.LogError("CreatureLagecyAnimator init failed BipGo has no animation");
            return;
        }

        creatureAnimation = bipGo.GetComponent<Animation>();
        // AlwaysAnimate keeps the clips running even while the renderers are off screen.
        creatureAnimation.cullingType = AnimationCullingType.AlwaysAnimate;

        creatureAnimData = bipGo.GetComponent<LagecyCreatureAnimData>();
        // A missing data component is only logged: the bip is still marked ready, and each later
        // CrossFade(int) then logs an error and plays nothing.
        if (creatureAnimData == null)
        {
            Debug.LogError("CreatureLagecyAnimator init failed Missing Component LagecyCreatureAnimData");
        }

        //init ready
        _bipReady = true;
        //cached operation
        if (_cachedActionId >= 0)
        {
            // Only the latest pre-init request survives; for example, CrossFade(2) then
            // CrossFade(5) before Init plays only the clip for id 5.
            CrossFade(_cachedActionId);
        }
        _cachedActionId = -1;
    }

    public override void CrossFade(int logicId)
    {
        if (!_bipReady)
        {
            //if crossfade happended on bip creation. bip prefab instantiate->init->playstatemachine->crossfade
            //this maybe happended, cached it
            _cachedActionId = logicId;
            return;
        }

        AnimationClip clip = findAnimClip(logicId);
        if (clip == null)
        {
            Debug.LogError("CrossFade [" + logicId + "] Failed");
            return;
        }
        if (creatureAnimation != null)
        {
            // Plays the clip immediately by name with no blending, unlike CrossFade(string), which
            // fades into the named clip.
            creatureAnimation.Play(clip.name);
        }
    }

    public override void PlayAction(int id)
    {
        CrossFade(id);
    }

    public override bool IsInAtkAction()
    {
        return false;
    }

    public override void AnimStop()
    {
        if (creatureAnimation != null)
        {
            creatureAnimation.Stop();
        }
    }

    public override string GetCurClip()
    {
        // Animation.clip is the component's default clip; playing another clip by name does not
        // change it.
        if (creatureAnimation != null && creatureAnimation.clip != null)
        {
            return creatureAnimation.clip.name;
        }
        return string.Empty;
    }

    public override void Talk()
    {
    }

    public override void Reset()
    {
    }

    public override void Pause()
    {
        // Pausing zeroes every state's speed but keeps mAnimSpeed, which Resume writes back.
        SetStateSpeed(0f);
    }

    public override void Resume()
    {
        SetStateSpeed(mAnimSpeed);
    }

    public override void CrossFade(string name)
    {
        if (creatureAnimation != null)
        {
            creatureAnimation.CrossFade(name);
        }
    }

    public override void PlayActionWithStr(string pStr, int type, int value)
    {
        CrossFade(pStr);
    }

    public override void StopAction(int id)
    {
        // The id is ignored; every playing clip is stopped.
        AnimStop();
    }

    public override void Idle()
    {
    }

    public override void BeginMove()
    {
    }

    public override void EndMove()
    {
    }

    public override void OnRide(int rideType)
    {
    }

    public override void UnRide()
    {
    }

    public override void Move(float vSpeed, float hSpeed)
    {
    }

    public override void Die(int type)
    {
    }

    public override void BeHit(int type)
    {
    }

    public override void KnockDown()
    {
    }

    public override void BaiTang()
    {
    }

    public override void JumpDown(bool bReset)
    {
    }

    public override void FallDown()
    {
    }

    public override void TriggerAction(bool active)
    {
    }

    public override void PlayNotice()
    {
    }

    private void SetStateSpeed(float speed)
    {
        if (creatureAnimation == null) return;
        foreach (AnimationState s in creatureAnimation)
        {
            s.speed = speed;
        }
    }
    protected AnimationClip findAnimClip(int logicId)
    {
        if (creatureAnimData == null)
        {
            Debug.LogError("CreatureLagecyAnimator init failed Missing Component LagecyCreatureAnimData");
            return null;
        }

        // List.Find returns the first entry whose animLogicType equals the id, so a duplicate id
        // later in the list is never used.
        AnimClipData data = creatureAnimData.LagecyAnimList.Find(Match => Match.animLogicType == logicId);
        if (data == null)
        {
            //Can not find said clip
            Debug.LogError("No AnimationClip in LagecyCreatureAnimData of [" +
                                    creatureAnimData.name + "] match LogicId [" + logicId + "]");
            return null;
        }

        // An entry can exist with its clip unset; that case is logged separately from a missing
        // entry.
        if (data.animClip == null)
        {
            Debug.LogError("AnimationClip of[" + logicId + "] is Missing in AnimClipData");
            return null;
        }

        return data.animClip;
    }
}
