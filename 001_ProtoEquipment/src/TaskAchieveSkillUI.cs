/*
 * A popup describing one skill. Each open restarts the panel's fade-in tween, then fills the icon,
 * name, description and level label from the SkillItem passed as the open parameter. The Back
 * widget closes it.
 */
using System.Collections.Generic;
using UnityEngine;

public class TaskAchieveSkillUI : ASteinUIBase
{
    private GameObject mClose;
    private GameObject mPanel;
    private UIIcon mIcon;
    private UISprite mQuality; 
    private UILabel mName;
    private UILabel mLevel;
    private UILabel mDesc;  
 
    private static Dictionary<string, int> widgetIds;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {

        switch (widget.widgetGo.name)
        {
            case "Back":
                mClose = widget.widgetGo;
                // Closing is wired here during assembly, so the popup needs no other close
                // handling.
                UIEventListener.Get(widget.widgetGo).onClick = (o) => { SelfClose(); };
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
    public override void OnStart(object param = null)
    {
        // Enabling the tween and resetting it to the beginning replays the fade from its start
        // value on every open, not just the first.
        TweenAlpha tw = mPanel.GetComponent<TweenAlpha>();
        tw.enabled = true;
        tw.ResetToBeginning();
        // Expects the open parameter to be a ProtoGamePlay.SkillItem, which is what
        // TaskAchieveSkillTemplate passes when its background is clicked.
        ProtoGamePlay.SkillItem skill = param as ProtoGamePlay.SkillItem;  
        mIcon.IconID = skill.iconId;
        mName.text = skill.name;
        mDesc.text = skill.detail;
        // Language string 24401 is the format, with the skill level filling its first placeholder.
        mLevel.text = string.Format(ManualLangCommon.GetString(24401), skill.level);
    }
    public override void OnOpenBegin()
    {
       

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    public override void OnStop(object param = null)
    {

    }
 
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
    {
        get
        {
			return "Main";
        }
    }
}
