/*
 * Starts a glide external move at the skill's shift speed when motion begins, only for
 * RoleCharacter casters, and ends it when external movement is disabled.
 */
using Albenor.Commons.Network;
using System.Collections;
using UnityEngine;

public class XBGlideSkill : XBCastingSkillBase
{
    protected override void PostResultExecute()
    {
    }

    protected override void OnMotionStart()
    {
        base.OnMotionStart();
        if (this.caster is RoleCharacter)
        {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("speed", this.skillInfo.shiftSpeed);
            this.caster.StartExternMove(ExternalMoveType.Glide, hashtable, false);
        }
    }

    protected override void DisableExternalMove()
    {
        base.DisableExternalMove();
        // The stop is only requested while a glide is active.
        if (this.caster.ExternalMoveManager.IsInGlide)
        {
            this.caster.ExternalMoveManager.StopMoveByType(ExternalMoveType.Glide);
        }
    }
}
