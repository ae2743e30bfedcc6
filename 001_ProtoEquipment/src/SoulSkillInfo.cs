/*
 * Tooltip window that shows a skill's icon, name, level and description. OnStart accepts any of
 * three skill item types and fills the same labels from whichever type the param turns out to be.
 * Clicking Back closes the window.
 */
using UnityEngine;
using System.Text;
//我的魂宠 显示术法说明
public class SoulSkillInfo:ASteinUIBase
{
	private GameObject mClose;
	private GameObject mPanel;
	
	private UIIcon mIcon;
	private UISprite mQuality;
	private UILabel mName;
	private UILabel mLevel;
	private UILabel mDesc;
	public SoulSkillInfo ()
	{
		
	}
	
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		switch(widget.widgetGo.name)
		{
			case "Back":
				mClose = widget.widgetGo;
				UIEventListener.Get(widget.widgetGo).onClick = delegate(GameObject o) {
					SelfClose();
				};
				break;
			case "Panel":
				mPanel = widget.widgetGo;
				break;
			case "Icon":
				mIcon = widget.widgetGo.GetComponent<UIIcon>();
				break;
			case "Quality":
				mQuality = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "Name":
				mName = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Level":
				mLevel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Des":
				mDesc = widget.widgetGo.GetComponent<UILabel>();
				break;
		}
	}
	
	public override void OnStart (object param = null)
	{
		// The fade tween is enabled and reset to its start, so the fade-in plays again on every
		// open.
		TweenAlpha tw = mPanel.GetComponent<TweenAlpha>();
		tw.enabled = true;
		tw.ResetToBeginning();
		// The types are tried in order: RoleSkillItem, then ShapeShiftingSkillInfoItem, then
		// LookSkillItem, and the first match fills the labels. A null param or any other type
		// leaves the labels as they were from the last open.
		ProtoSkill.RoleSkillItem skill = param as ProtoSkill.RoleSkillItem;
		if(skill != null)
		{
			mIcon.IconID = skill.iconId;
			mName.text = skill.skillName;
			mDesc.text = skill.detail;
			// The level is placed into localized format string 24401. The other two branches use
			// the same format.
			mLevel.text = string.Format(ManualLangCommon.GetString(24401),skill.skillLevel);
		}
		else
		{
			ProtoShapeShifting.ShapeShiftingSkillInfoItem skill1 = param as ProtoShapeShifting.ShapeShiftingSkillInfoItem;
			if(skill1 != null)
			{
				mIcon.IconID = skill1.iconId;
				mName.text = skill1.skillName;
				mDesc.text = skill1.detail;
				mLevel.text = string.Format(ManualLangCommon.GetString(24401),skill1.skillLevel);
			}
			else
			{
				ProtoLook.LookSkillItem skill2 = param as ProtoLook.LookSkillItem;
				if(skill2 != null)
				{
					mIcon.IconID = skill2.iconId;
					mName.text = skill2.skillName;
					mDesc.text = skill2.detail;
					mLevel.text = string.Format(ManualLangCommon.GetString(24401),skill2.skillLevel);
				}
			}
		}
	}
	
	public override void OnOpenBegin ()
	{
	}
	
	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
	}
	
	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
	}
	
	public override void OnStop (object param = null)
	{
	}
	
	public override string DefaultLayer {
		get {
			return "main";
		}
	}
	
	public override void OnCloseComplete ()
	{
		base.OnCloseComplete ();
	}
	
	public override string Displayer {
		get {
			return "Main";
		}
	}
}
