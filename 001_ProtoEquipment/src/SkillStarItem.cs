/*
 * Shows one skill star whose color follows the local player's career and which is grayed when its
 * content value is 0.
 */
using UnityEngine;

/// <summary> 技能展示信息加载类 </summary>
public class SkillStarItem : ASUIItemBase
{
	UISprite sprite;
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.Type)
		{
			case SteinUIWidgetType.SPRITE:
				SUISpriteWidget sSpite = widget as SUISpriteWidget;
				sprite = sSpite.sprite;
				break;
			default:
				break;
		}
	}

	public override void SetContentImpl(object content)
	{
		if (content == null) return;
		// The content must be a boxed int; null leaves the sprite untouched. Careers not listed
		// keep the current sprite name, but graying still applies.
		int val = (int)content;
		int career = RoleCharacter.GetInstance().RolePlayer.Career;
		switch ((XB_ACTOR_CLASS)career)
		{
			case XB_ACTOR_CLASS.Fighter:
				sprite.spriteName = "skill_star_red";
				break;
			case XB_ACTOR_CLASS.Wizard:
				sprite.spriteName = "skill_star_blue";
				break;
			case XB_ACTOR_CLASS.Assassin:
				sprite.spriteName = "skill_star_green";
				break;
			case XB_ACTOR_CLASS.Archer:
				sprite.spriteName = "skill_star_yellow";
				break;
			default:
				break;
		}
		ColorUtils.GraySprite(sprite, val == 0);
	}
}
