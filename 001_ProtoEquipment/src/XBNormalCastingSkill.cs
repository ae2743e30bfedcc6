/*
 * Casting skill that only marks itself Done once its state value reaches 4.
 */
using UnityEngine;

public class XBNormalCastingSkill : XBCastingSkillBase
{
    protected override void PostResultExecute()
    {
        if ((int)this.mState >= 4)
        {
            this.SetState(XBCastingSkillBase.XBSkillState.Done);
        }
    }
}
