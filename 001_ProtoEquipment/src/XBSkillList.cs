/*
 * Holds a character's skills keyed by skill id, along with skill-group policies that make several
 * skills share one display index so that only one of them shows at a time. A lazily built cache
 * maps each group index to its policy. Building it rewrites the index of every member skill to the
 * index of the group's origin skill, so skills should be added before the cache is first used or
 * before ResetSkillGroupIndexDict is called. GetIconConfig walks the learned skills and asks
 * GetSkillByIndex which member of each index to show, given recent firing and group cooldown. It
 * returns them sorted by index.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ProtoSkill;
using Albenor;

public class XBSkillList
{
    /// <summary>
    /// Maps a group index to its policy; null means not built yet, and the next
    /// GetSkillGroupPolicyDict call builds it.
    /// </summary>
    private Dictionary<int, ProtoSkill.SkillGroupPolicyItem> mIndexToSkillGroup;
    /// <summary>
    /// Skills keyed by id; every other member reads skills from here.
    /// </summary>
    private Dictionary<int, XBSkillInfo> mSkillDic = new Dictionary<int, XBSkillInfo>(new IntEqualityComparer());

    private List<ProtoSkill.SkillGroupPolicyItem> skillGroupPolicy;
    public List<int> defaultSkillList = new List<int>();
    public List<int> jumpSkillList = new List<int>();
    /// <summary>
    /// Shared result buffer for GetIconConfig and GetIconList; both clear and refill this same
    /// list, so a list returned by one is overwritten by the next call to either.
    /// </summary>
    private List<IIconContent> iconConfig;
    /// <summary>
    /// 技能cd管理
    /// </summary>
    public List<ProtoSkill.SkillGroupPolicyItem> SkillGroupPolicy
    {
        get { return skillGroupPolicy; }
        // Assigning a policy drops the cache so the next lookup rebuilds it against the new
        // groups; member skills already rewritten keep their current index.
        set { skillGroupPolicy = value; mIndexToSkillGroup = null; }
    }

    /// <summary>
    /// 获取一组cd技能
    /// </summary>
    /// <returns></returns>
    protected Dictionary<int, ProtoSkill.SkillGroupPolicyItem> GetSkillGroupPolicyDict()
    {
        // Built only once; later AddSkill calls are not reflected until the policy is reassigned
        // or ResetSkillGroupIndexDict runs.
        if (mIndexToSkillGroup == null)
        {
            mIndexToSkillGroup = new Dictionary<int, ProtoSkill.SkillGroupPolicyItem>(new IntEqualityComparer());
            if (skillGroupPolicy == null)
            {
                return mIndexToSkillGroup;
            }

            foreach (var policyItem in skillGroupPolicy)
            {
                // A policy whose origin skill is not in the list is skipped, so its group is never
                // registered.
                if (!mSkillDic.ContainsKey(policyItem.skillId))
                {
                    continue;
                }

                var origin = mSkillDic[policyItem.skillId];
                if (origin == null)
                {
                    continue;
                }
                // If two policies' origins share an index, only the first in policy order is kept
                // and only its members are re-indexed. Example: an origin at index 3 with members
                // 201 and 202 makes both members report index 3.
                if (!mIndexToSkillGroup.ContainsKey(origin.index))
                {
                    mIndexToSkillGroup.Add(origin.index, policyItem);
                    foreach (var item in policyItem.skillGroupItems)
                    {
                        if (!mSkillDic.ContainsKey(item.skillId))
                        {
                            continue;
                        }
                        var skillInfo = mSkillDic[item.skillId];
                        skillInfo.index = origin.index;
                    }
                }
            }
        }

        return mIndexToSkillGroup;
    }

    /// <summary>
    /// 重置技能分组
    /// </summary>
    public void ResetSkillGroupIndexDict()
    {
        // Eagerly rebuilds the same mapping as GetSkillGroupPolicyDict, reusing the dictionary;
        // call it after adding skills so new origins and members are picked up.
        if (mIndexToSkillGroup == null)
        {
            mIndexToSkillGroup = new Dictionary<int, ProtoSkill.SkillGroupPolicyItem>(new IntEqualityComparer());
        }
        else
        {
            mIndexToSkillGroup.Clear();
        }

        if (skillGroupPolicy == null)
        {
            return;
        }

        foreach (var policyItem in skillGroupPolicy)
        {
            if (!mSkillDic.ContainsKey(policyItem.skillId))
            {
                continue;
            }

            var origin = mSkillDic[policyItem.skillId];
            if (origin == null)
            {
                continue;
            }

            //如果尚未登记该Index的技能组
            if (!mIndexToSkillGroup.ContainsKey(origin.index))
            {
                mIndexToSkillGroup.Add(origin.index, policyItem);
                foreach (var item in policyItem.skillGroupItems)
                {
                    if (!mSkillDic.ContainsKey(item.skillId))
                    {
                        continue;
                    }
                    var skillInfo = mSkillDic[item.skillId];
                    skillInfo.index = origin.index;  //都指向Origin的技能Index
                }
            }
        }
    }

    /// <summary>
    /// 根据Index 分组显示技能（取第一个Index）获取技能表
    /// </summary>
    /// <returns></returns>
    public List<IIconContent> GetIconConfig()
    {
        if (iconConfig == null)
        {
            iconConfig = new List<IIconContent>();
        }

        iconConfig.Clear();

        var itr = mSkillDic.GetEnumerator();
        HashSet<int> addedIndex = new HashSet<int>();
        
        // Produces one entry per distinct index: unlearned skills and negative indexes are
        // skipped, and HashSet.Add returning false drops later skills whose index was already
        // handled.
        while (itr.MoveNext())
        {
            var currentSkillInfo = itr.Current.Value;
            if (currentSkillInfo.unlearned || currentSkillInfo.index < 0 || !addedIndex.Add(currentSkillInfo.index))
            {
                // nothing
            }
            else
            {
                // For a group index this may return a different member than the current skill,
                // chosen by group cooldown.
                iconConfig.Add(GetSkillByIndex(currentSkillInfo.index));
            }
        }
        itr.Dispose();


        // Dictionary enumeration order is not index order, hence the sort; the comparer's cast
        // holds because only XBSkillInfo entries are added here.
        iconConfig.Sort(new SkillIndexComparer());

        return iconConfig;
    }

    /// <summary>
    /// 获取全部正式技能
    /// </summary>
    /// <returns></returns>
    public List<IIconContent> GetIconList()
    {
        if (iconConfig == null)
        {
            iconConfig = new List<IIconContent>();
        }
        iconConfig.Clear();

        var itr = mSkillDic.GetEnumerator();
        while (itr.MoveNext())
        {
            // Includes unlearned skills and every group member, unlike GetIconConfig.
            iconConfig.Add(itr.Current.Value);
        }
        itr.Dispose();
        return iconConfig;
    }

    public virtual bool Contains(int skillId)
    {
        return mSkillDic.ContainsKey(skillId);
    }


    public void AddSkill(XBSkillInfo newSkill)
    {
        // Duplicate ids are ignored and the first instance stays.
        if (!mSkillDic.ContainsKey(newSkill.id))
        {
            mSkillDic.Add(newSkill.id, newSkill);
        }
    }

    public void RemoveSkill(int id)
    {
        if (mSkillDic.ContainsKey(id))
        {
            var test = mSkillDic[id];
            mSkillDic.Remove(id);

        }
    }

    public XBSkillInfo GetSkill(int id)
    {
        if (mSkillDic.ContainsKey(id))
        {
            return mSkillDic[id];
        }
        return null;
    }

    public void Clear()
    {
        // Only the skills and the two id lists are emptied; the group policy stays assigned.
        mSkillDic.Clear();
        defaultSkillList.Clear();
        jumpSkillList.Clear();
    }

    /// <summary>
    /// 根据Index查找
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
	public bool IsGroupSkill(int index)
	{
		// Triggers the lazy cache build on first use.
		Dictionary<int, ProtoSkill.SkillGroupPolicyItem> indexToSkillGroup = GetSkillGroupPolicyDict();
		if (indexToSkillGroup == null)
		{
			return false;
		}
		return indexToSkillGroup.ContainsKey(index);
	}
	
	public XBSkillInfo GetSkillByIndex(int index)
    {
        Dictionary<int, ProtoSkill.SkillGroupPolicyItem> indexToSkillGroup = GetSkillGroupPolicyDict();

        if (indexToSkillGroup.ContainsKey(index))
        {
            SkillGroupPolicyItem policyItem = indexToSkillGroup[index];
            var skillInfo = mSkillDic[policyItem.skillId];
            // An origin that has never fired is shown with both cooldown fields zeroed.
            if (skillInfo.LastFiredTime <= 0)
            {
                skillInfo.groupCdTime = 0;
                skillInfo.RemainGroupCdTime = 0;
                return skillInfo;
            }

            SkillGroupItem[] skillGroupItems = policyItem.skillGroupItems.ToArray();

            // Collects the group members present in the list, to be ordered newest LastFiredTime
            // first.
            List<XBSkillInfo> skillStack = new List<XBSkillInfo>();

            //把技能放到堆栈里面排序
            for (int i = 0; i < skillGroupItems.Length; i++)
            {
                SkillGroupItem current = skillGroupItems[i];
                XBSkillInfo temp;
                if (!mSkillDic.TryGetValue(current.skillId, out temp))
                {
                    continue;
                }
                skillStack.Add(temp);
            }
            skillStack.Sort(delegate(XBSkillInfo x, XBSkillInfo y) { return y.LastFiredTime.CompareTo(x.LastFiredTime); });
            XBSkillInfo skill = skillStack[0]; // 找到堆栈最后使用的一个技能

            for (int i = 0; i < skillGroupItems.Length; i++)
            {
                SkillGroupItem current = skillGroupItems[i];
                if (current.skillId != skill.id)
                {
                    continue;
                }

                // LastFiredTime is measured against Time.realtimeSinceStartup, and the interval in
                // milliseconds is converted to seconds; the interval used is the one on the fired
                // member's own entry. Example: interval 1500 and fired 0.5 s ago gives 0.5 < 1.5,
                // so the next learned member after it in group order is returned with groupCdTime
                // 1.5 and RemainGroupCdTime 1.0.
                if (skill.LastFiredTime > 0 && Time.realtimeSinceStartup - skill.LastFiredTime < current.interval / 1000.0f)
                {
                    // 在CD范围之内，寻找同组后续第一个已学会的技能
                    for (int j = 1; i + j < skillGroupItems.Length; j++)
                    {
                        XBSkillInfo temp;
                        if (mSkillDic.TryGetValue(skillGroupItems[i+j].skillId, out temp) && !temp.unlearned)
                        {
                            temp.groupCdTime =  current.interval / 1000.0f;
                            if (temp.groupCdTime > 0)
                            {
                                temp.RemainGroupCdTime = temp.groupCdTime - (Time.realtimeSinceStartup - skill.LastFiredTime);
                            }
                            return temp;
                        }
                    }
                    // No learned member follows the fired one in group order, so the origin is
                    // shown instead.
                    break;
                }
            }
            // Reached when the newest fired member's cooldown has passed, when it is not in the
            // item array, or when nothing learned follows it; the origin is shown with cooldown
            // cleared.
            skillInfo.groupCdTime = 0;
            skillInfo.RemainGroupCdTime = 0;
            return skillInfo;
        }
        else
        {
            // For a non-group index, returns the first learned skill with that index in dictionary
            // enumeration order, or null when there is none.
            foreach (var it in mSkillDic.Values)
            {
                if (it.index != index || it.unlearned)
                {
                    continue;
                }
                return it;
            }
        }
        return null;
    }

    public int Count
    {
        get { return mSkillDic.Count; }
    }

    protected class SkillIndexComparer : IComparer<IIconContent>
    {
        public int Compare(IIconContent x, IIconContent y)
        {
            return (x as XBSkillInfo).index.CompareTo((y as XBSkillInfo).index);
        }
    }


    /// <summary>
    /// Copies the ids, so later changes to the argument list do not affect defaultSkillList.
    /// </summary>
    public void SetupDefaultSkill(List<int> defaultSkillGroup)
    {
        defaultSkillList.Clear();
        defaultSkillList.AddRange(defaultSkillGroup);
    }

    public void SetupJumpSkill(List<int> jumpSkillGroup)
    {
        jumpSkillList.Clear();
        jumpSkillList.AddRange(jumpSkillGroup);
    }

    /// <summary>
    /// Struct enumerator over id/skill pairs; adding or removing skills while it is in use
    /// invalidates it.
    /// </summary>
    public Dictionary<int, XBSkillInfo>.Enumerator GetEnumerator()
    {
        return mSkillDic.GetEnumerator();
    }

    public void SetSkillLearned(int skillId)
    {
        // Unknown ids are ignored.
        if (mSkillDic.ContainsKey(skillId))
        {
            mSkillDic[skillId].unlearned = false;

            //技能组技能
            if (skillGroupPolicy == null || skillGroupPolicy.Count <= 0)
            {
                return;
            }

            // Members are also marked learned only when the id is a group's origin, using the
            // first matching policy; learning a member alone does not unlock the rest.
            SkillGroupPolicyItem SkillGroup = skillGroupPolicy.Find(g => g.skillId == skillId);

            if (SkillGroup == null || SkillGroup.skillGroupItems == null || SkillGroup.skillGroupItems.Count <= 0)
                return;

            foreach (var group in SkillGroup.skillGroupItems)
            {
                XBSkillInfo info;
                if (mSkillDic.TryGetValue(group.skillId, out info) && info != null)
                    info.unlearned = false;
            }
        }
    }

    public void StartGameInstSkillSpeDo(bool unlearned)
    {
        List<int> skillIdLib = new List<int>(mSkillDic.Keys);
        bool spesign = false;
        for(int i = 0; i < skillIdLib.Count; ++i)
        {
            spesign = true;
            for(int j = 0; j < defaultSkillList.Count; ++j)
            {
                if(skillIdLib[i] == defaultSkillList[j])
                {
                    spesign = false;
                    break;
                }
            }
        }
    }
}
