using System.Collections.Generic;
using ProtoSkill;

/// <summary>
/// Skill indicators announced by the server (C0328), one per caster id: an indicator lives from the
/// notice until DestroyIndicator, and its effect plays between PlayIncatorFx and DestroyIncatorFx.
/// </summary>
public class SkillIndicatorManager
{
    private static SkillIndicatorManager mInstance;

    private readonly HashSet<string> mIndicators = new HashSet<string>();
    private readonly HashSet<string> mPlayingFx = new HashSet<string>();

    public static SkillIndicatorManager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new SkillIndicatorManager();
        }
        return mInstance;
    }

    public void CreateIndicator(C0328_SkillNoticeRespMessage msg)
    {
        mIndicators.Add(msg.roleId.ToString());
    }

    public void PlayIncatorFx(string roleId)
    {
        if (mIndicators.Contains(roleId))
        {
            mPlayingFx.Add(roleId);
        }
    }

    public void DestroyIncatorFx(string roleId)
    {
        mPlayingFx.Remove(roleId);
    }

    public void DestroyIndicator(string roleId)
    {
        mIndicators.Remove(roleId);
        mPlayingFx.Remove(roleId);
    }
}
