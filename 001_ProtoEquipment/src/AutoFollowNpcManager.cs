/*
 * Keeps the player's character following a monster picked by sprite id, switching between walking
 * towards it and auto fighting near it. StartFellow stores the id and clears the cached actor, and
 * StopFollow turns following off. Update is fed the elapsed time and does real work at most once
 * every 0.2 seconds while following is on. Each working tick finds the actor again if the cached
 * one or its transform is gone, and computes a spot just behind it. It then either sends the
 * character there by path or turns on auto fight once an enemy monster is found near that spot.
 */
using LormeZa;
using LormeZa.Move;
using UnityEngine;

public class AutoFollowNpcManager
{

    /// <summary>
    /// Created by GetInst on its first call and returned on every later call.
    /// </summary>
    static AutoFollowNpcManager mInstance;

    private bool isAutoFollow = false;
    private XBActorCharacter mTarget = null;


    string mTargetID;
    int mQuestID;
    /// <summary>
    /// Countdown to the next working tick. It starts at 0, so the first Update works at once and
    /// then waits 0.2 seconds.
    /// </summary>
    float m_nTimeIntertal = 0f;
    private bool mIsAutoFight;
    /// <summary>
    /// Target position from the previous working tick, compared in fight mode to notice that the
    /// target has moved.
    /// </summary>
    private Vector3 mTargetPos;
    private bool mIsAskServer;

    public static AutoFollowNpcManager GetInst()
    {
        if (mInstance == null)
            mInstance = new AutoFollowNpcManager();
        return mInstance;
    }
    public bool IsAutoFollow
    {
        get
        {
            return this.isAutoFollow;
        }
        set
        {
            if (value)
            {
                this.isAutoFollow = value;
            }
            else
            {
                this.isAutoFollow = value;
            }
        }
    }
    public void StartFellow(string id, int questID = 0)
    {
        if (string.IsNullOrEmpty(id))
        {
            return;
        }
        mTargetID = id;
        mQuestID = questID;
        this.IsAutoFollow = true;
        // Dropping the cached actor makes the next working tick look the new id up.
        mTarget = null;
        this.mIsAutoFight = false;
        this.mIsAskServer = false;
    }
    public void StopFollow()
    {
        mTargetID = string.Empty;
        this.IsAutoFollow = false;
        mTarget = null;
    }
    public void Update(float deltaTime)
    {
        if (!this.IsAutoFollow)
        {
            return;
        }
        if (m_nTimeIntertal <= 0)
        {
            m_nTimeIntertal = 0.2f;
        }
        else
        {
            m_nTimeIntertal -= deltaTime;
            return;
        }
        // Nothing happens while there is no move controller or a path is being walked, so a
        // running path is not replaced on every tick.
        if (RoleCharacter.GetInstance().MoveController == null || (RoleCharacter.GetInstance().MoveController as SteinTPMoveController).IsPathMove)
        {
            return;
        }
        if (mTarget == null || mTarget.GetTransform == null)
        {
            XBActorCharacter target = XBCharacterManager.GetInstance().FindNpcBySpriteId(mTargetID, XBActorType.Monster);
            mTarget = target;
        }
        if (mTarget == null || mTarget.GetTransform == null)
        {
            return;
        }

        // A point one Radius behind the target along its facing: a target at (0,0,5) facing +z
        // with Radius 1 gives (0,0,4).
        Vector3 endPos1 = mTarget.GetTransform.position - mTarget.GetTransform.forward.normalized * (mTarget.Radius);
        Vector3 offset = RoleCharacter.GetInstance().GetTransform.position - mTarget.GetTransform.position;

        // Height is dropped, so the 8 and 10 thresholds measure ground distance only.
        offset.y = 0;
        if (mIsAutoFight)
        {
            // Fighting begins under 8 units but only ends at 10 or when the target moves, so
            // between 8 and 10 the current mode holds.
            if (mTargetPos != mTarget.GetTransform.position || offset.magnitude >= 10f)
            {
                AutoFightManager.GetInst().SetAutoFightState(false);
                RoleCharacter.GetInstance().AutoGotoPos(new NavSession(endPos1, NavSession.NavFlag.GotoPos));
                mIsAutoFight = false;
            }
            mTargetPos = mTarget.GetTransform.position;
            return;
        }

        if (offset.magnitude >= 8)
        {
            RoleCharacter.GetInstance().AutoGotoPos(new NavSession(endPos1, NavSession.NavFlag.GotoPos));
        }
        else
        {
            if ((RoleCharacter.GetInstance().MoveController as SteinTPMoveController).IsPathMove)
            {
                RoleCharacter.GetInstance().StopMove();
            }
            // This position-based overload looks for an enemy monster around the spot behind the
            // target, not around the player.
            XBActorCharacter target = XBCharacterManager.GetInstance().FindNpcBySpriteId(endPos1, 10, XBActorType.Monster, ACTOR_RELATION.ACTOR_RELATION_ENEMY);
            if (target != null)
            {
                AutoFightManager.GetInst().SetAutoFightState(true);
                mIsAutoFight = true;
            }
        }
        mTargetPos = mTarget.GetTransform.position;
    }
    
}
