/*
 * Keeps the local role's casting skills by UID, updates each one every frame, and releases those
 * that report done. Startup must run before any other call, since it creates the dictionary and
 * list and registers for updates; Terminate unregisters and drops them. Server results and errors
 * are routed to the matching skill by UID. Results for a UID no longer held are applied to the hit
 * actors directly.
 */
using System.Collections.Generic;

public class XBRolePlayerSkillManager : IHFUpdateListener, IUpdateListener
{
    private const float SKILL_MAX_LIFE_TIME = 5f;

    private static XBRolePlayerSkillManager mInstance;

    private Dictionary<int, XBCastingSkillBase> mRoleCastingSkillDic;

    private List<XBCastingSkillBase> toRemove;

    private bool isJump;

    private XBRolePlayerSkillManager()
    {
    }

    public static XBRolePlayerSkillManager GetInstance()
    {
        if (XBRolePlayerSkillManager.mInstance == null)
        {
            XBRolePlayerSkillManager.mInstance = new XBRolePlayerSkillManager();
        }
        return XBRolePlayerSkillManager.mInstance;
    }

    public void Startup()
    {
        SDevidedUpdater.AddUpdateListener(this);
        this.mRoleCastingSkillDic = new Dictionary<int, XBCastingSkillBase>(new Albenor.IntEqualityComparer());
        this.toRemove = new List<XBCastingSkillBase>();
    }

    public void Terminate()
    {
        SDevidedUpdater.RemoveUpdateListener(this);
        if (this.toRemove != null)
        {
            this.toRemove.Clear();
            this.toRemove = null;
        }
        if (this.mRoleCastingSkillDic != null)
        {
            this.mRoleCastingSkillDic.Clear();
            this.mRoleCastingSkillDic = null;
        }
    }

    public void AddSkill(XBCastingSkillBase skill)
    {
        // Dictionary.Add throws if a skill with the same UID is already held.
        this.mRoleCastingSkillDic.Add(skill.UID, skill);
    }

    public XBCastingSkillBase GetSkill(int uid)
    {
        // The indexer throws KeyNotFoundException for a UID that is not held; HandleSkillException
        // and SetSkillResult check first instead.
        return this.mRoleCastingSkillDic[uid];
    }

    public void HandleSkillException(int uid)
    {
        if (this.mRoleCastingSkillDic.ContainsKey(uid))
        {
            this.mRoleCastingSkillDic[uid].HandleException();
        }
    }

    public void SetSkillResult(int uid, List<XBSkillResultItem> result)
    {
        if (this.mRoleCastingSkillDic.ContainsKey(uid))
        {
            this.mRoleCastingSkillDic[uid].SetSkillResult(result);
            return;
        }
        // With no live skill for this UID, each hit actor still found takes the hit with an empty
        // XBSkillInfo, and the ones left alive get the listed buffs.
        foreach (XBSkillResultItem current in result)
        {
            XBActorCharacter validActor = XBCharacterManager.GetInstance().GetValidActor(current.roleType, current.roleId);
            if (validActor != null)
            {
                XBSkillInfo skillInfo = new XBSkillInfo();
                validActor.BeHit(RoleCharacter.GetInstance(), current, skillInfo);
                if (!validActor.IsDead)
                {
                    foreach (GameBuffData current2 in current.buffList)
                    {
                        XBCastingSkillBase.AddSkillBuff(validActor, current2);
                    }
                }
            }
        }
    }

    public void FrameUpdate(float delta)
    {
        // Done skills are gathered in toRemove and released after the loop, because removing from
        // the dictionary while enumerating it would make MoveNext throw.
        Dictionary<int, XBCastingSkillBase>.Enumerator enumerator = this.mRoleCastingSkillDic.GetEnumerator();
        XBCastingSkillBase xBCastingSkillBase = null;
        while (enumerator.MoveNext())
        {
            xBCastingSkillBase = enumerator.Current.Value;
            xBCastingSkillBase.Update();
            if (xBCastingSkillBase.IsDone)
            {
                this.toRemove.Add(xBCastingSkillBase);
            }
        }
        enumerator.Dispose();
        foreach (XBCastingSkillBase current in this.toRemove)
        {
            this.ReleaseSkill(current);
        }
        this.toRemove.Clear();
    }

    public void ReleaseSkill(XBCastingSkillBase skill)
    {
        if (skill != null)
        {
            // Removing before Dispose keeps a disposed skill out of the next frame's update.
            this.mRoleCastingSkillDic.Remove(skill.UID);
            skill.Dispose();
        }
    }

    public void Clear()
    {
        // Skills are copied into toRemove first, so ReleaseSkill does not change the dictionary
        // while Values is being enumerated.
        foreach (XBCastingSkillBase current in this.mRoleCastingSkillDic.Values)
        {
            this.toRemove.Add(current);
        }
        foreach (XBCastingSkillBase current2 in this.toRemove)
        {
            this.ReleaseSkill(current2);
        }
        this.toRemove.Clear();
    }

    public bool IsJump
    {
        get
        {
            return this.isJump;
        }
        set
        {
            this.isJump = value;
        }
    }
}
