/*
 * Holds one target for a non-player actor. ManualSelect and AutoSelectByHit both overwrite that
 * target, and CurTarget returns it. IsLock always reports true. Every other selection, locking and
 * update call does nothing, and HaveEnemyNear always returns false.
 */
using UnityEngine;

public class OtherActorTargetSelecter : ITargetSelecter
{
    private XBActorCharacter mTarget;


    public void Setup(XBActorCharacter owner)
    {
        
    }

    public void Release()
    {
        
    }

    public void ManualSelect(XBActorCharacter target)
    {
        mTarget = target;
    }

    public void AutoSelectByHit(XBActorCharacter target)
    {
        mTarget = target;
    }

    public XBActorCharacter CurTarget
    {
        get
        {
            return mTarget;
        }
    }

    /// <summary>
    /// Reported as locked unconditionally, so callers treat the held target as fixed until it is
    /// overwritten.
    /// </summary>
    public bool IsLock
    {
        get
        {
            return true;
        }
    }

    public void Update()
    {
        
    }

    public void SelectSkillTargetNpcOnly()
    {
        
    }

    public void SelectSkillTarget()
    {
        
    }

    public void Lock()
    {
        
    }

    public void Unlock()
    {
        
    }

    public void SelectNextClose()
    {

    }

    public bool HaveEnemyNear()
    {
        return false;
    }
  
}
