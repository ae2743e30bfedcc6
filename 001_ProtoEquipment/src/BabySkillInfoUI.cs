/*
 * Shows one skill's details. Widgets of type GameObject are cached by name during assembly, and
 * OnStart then fills the icon, name, description and level from a SkillItem passed as param. The
 * Back widget closes the panel, which opens with the Normal animator type.
 */
using ProtoSkill;
using UnityEngine;

public class BabySkillInfoUI : ASteinUIBase
{

	private GameObject mBack;
    private UIIcon mIcon;
    private UISprite mQuality;
    private UILabel mName;
    private UILabel mLevel;
    private UILabel mDesc;
    private UILabel mType;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
        base.OnPostWidgetAssemble(widget);
		SteinUIWidgetType type = widget.data.type;

		// Only widgets of type GameObject are matched; widgets of other types leave these fields
		// unset even if their names match.
		if (SteinUIWidgetType.GameObject == type)
		{

            switch (widget.widgetGo.name)
            {
                case "Back":
					mBack = widget.widgetGo;
					UIEventListener.Get(mBack).onClick = OnCloseClick;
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

                case "Lvl":
                    mLevel = widget.widgetGo.GetComponent<UILabel>();
                    // The level label is switched on here at assembly, before OnStart writes its
                    // text.
                    mLevel.gameObject.SetActive(true);
                    break;

                case "Desc":
                    mDesc = widget.widgetGo.GetComponent<UILabel>();
                    break;

                case "Type":
                    mType = widget.widgetGo.GetComponent<UILabel>();
                    break;             
            }

		}
	}
    public override void OnStart(object param = null)
    {
        SkillItem item  = param as SkillItem;

        mIcon.IconID = item.skillIcon;
        mName.text = item.skillName;
        // The description is CommonTools.General followed by the skill detail. The level text uses
        // language string 24401 as a format string with currLevel as its single argument.
        mDesc.text = CommonTools.General + item.detail;
        mLevel.text = string.Format(ManualLangCommon.GetString(24401), item.currLevel.ToString());
    }
	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
	}

	public override void OnStop(object param = null)
	{
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}

	public override string DefaultLayer
	{
		get { return "main"; }
	}

	public override string Displayer
	{
		get { return "Main"; }
    }
    public override UIAnimatorType OpenAnim
    {
        get { return UIAnimatorType.Normal; }
    }

	void OnCloseClick(GameObject pObj)
	{
        SelfClose();
	}
}
