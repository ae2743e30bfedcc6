/// <summary>
/// Picks and keeps a character's current target.
/// </summary>
public interface ITargetSelecter
{
    /// <summary>
    /// Has the same type as the owner given to Setup and as the ManualSelect and AutoSelectByHit
    /// arguments.
    /// </summary>
    XBActorCharacter CurTarget { get; }

    bool IsLock { get; }

    void Setup(XBActorCharacter owner);

    void Release();

    void Update();

    void ManualSelect(XBActorCharacter target);

    void AutoSelectByHit(XBActorCharacter target);

    void SelectSkillTarget();

    void SelectSkillTargetNpcOnly();

    void SelectNextClose();

    /// <summary>
    /// Returns a bool, while every select method returns void.
    /// </summary>
    bool HaveEnemyNear();

    void Lock();

    void Unlock();
}
