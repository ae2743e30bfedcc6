/*
 * Singleton that keeps a list of active casting skills, updates each one per frame and disposes
 * those that report IsDone. Startup must run before AddSkill or FrameUpdate because it creates the
 * lists. Terminate sets the lists back to null, so using the manager afterwards throws until
 * Startup runs again.
 */
using System.Collections.Generic;

public class XBSkillManager : IHFUpdateListener, IUpdateListener
{
    private const float SKILL_MAX_LIFE_TIME = 5f;

    private static XBSkillManager mInstance;

    private LinkedList<XBCastingSkillBase> mOtherCastingSkillList;

    private List<XBCastingSkillBase> toRemove;

    private XBSkillManager()
    {
    }

    public static XBSkillManager GetInstance()
    {
        if (XBSkillManager.mInstance == null)
        {
            XBSkillManager.mInstance = new XBSkillManager();
        }
        return XBSkillManager.mInstance;
    }

    public void Startup()
    {
        SDevidedUpdater.AddUpdateListener(this);
        this.mOtherCastingSkillList = new LinkedList<XBCastingSkillBase>();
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
        if (this.mOtherCastingSkillList != null)
        {
            this.mOtherCastingSkillList.Clear();
            this.mOtherCastingSkillList = null;
        }
    }

    public void AddSkill(XBCastingSkillBase skill)
    {
        this.mOtherCastingSkillList.AddLast(skill);
    }

    public void FrameUpdate(float delta)
    {
        // Finished skills are gathered in toRemove and released after the loop, because removing
        // from the LinkedList while enumerating it would invalidate the enumerator.
        LinkedList<XBCastingSkillBase>.Enumerator enumerator = this.mOtherCastingSkillList.GetEnumerator();
        while (enumerator.MoveNext())
        {
            enumerator.Current.Update();
            if (enumerator.Current.IsDone)
            {
                this.toRemove.Add(enumerator.Current);
            }
        }
        List<XBCastingSkillBase>.Enumerator enumerator2 = this.toRemove.GetEnumerator();
        while (enumerator2.MoveNext())
        {
            this.ReleaseSkill(enumerator2.Current);
        }
        this.toRemove.Clear();
    }

    public void ReleaseSkill(XBCastingSkillBase skill)
    {
        if (skill != null)
        {
            // LinkedList.Remove drops only the first matching node, and the skill is disposed even
            // if it was not in the list.
            this.mOtherCastingSkillList.Remove(skill);
            skill.Dispose();
        }
    }

    public void Clear()
    {
        // Copies the skills into toRemove first, so ReleaseSkill can remove nodes without breaking
        // this foreach.
        foreach (XBCastingSkillBase current in this.mOtherCastingSkillList)
        {
            this.toRemove.Add(current);
        }
        foreach (XBCastingSkillBase current2 in this.toRemove)
        {
            this.ReleaseSkill(current2);
        }
        this.toRemove.Clear();
    }
}
