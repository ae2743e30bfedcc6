/**
 *	 创建时间：2015-05-08
 *	 功能描述：处理附魂相关的技能
 **/ 
public class XBSoulPoseSkill : XBCastingSkillBase
{
    public XBSoulPoseSkill()
    {
    }

    protected override void PostResultExecute()
    {
        
    }

    protected override void OnMotionUnlocked()
    {
        base.OnMotionUnlocked();
        // After the base unlock, a change-soul request with false is sent, but only when the
        // caster is the player's RoleCharacter.
        if(caster is RoleCharacter)
        {
            SoulManager.GetInstance().SendChangeSoul(false);
        }
    }

    public override void OnSkillInterupt()
    {
        base.OnSkillInterupt();
        if(caster is RoleCharacter)
        {
            // For the player's character, the interrupt plays the "Reset" animation only when
            // ChangeFlag is 0.
            if( RoleCharacter.GetInstance().ChangeFlag == 0)
            {
                caster.AnimPlayActionWithStr("Reset", 1, 1);
            }
        }
    }
}
