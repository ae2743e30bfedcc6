/*
 * A list cell for one skill reward. With null content it shows the Quality placeholder and hides
 * the background. Otherwise it shows the skill icon and makes the background open the task achieve
 * skill popup for that SkillItem.
 */
using ProtoGamePlay;
using UnityEngine;

public class TaskAchieveSkillTemplate : ASUIItemBase
{
    private GameObject mBg;
    private GameObject mDefault;
    private UIIcon mIcon;
    private SkillItem mSkill;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {

        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Bg":
                {
                    mBg = widget.widgetGo;                  
                    break;
                }
            case "Quality":
                {
                    mDefault = widget.widgetGo;                  
                    break;
                }
            case "Icon":
                {
                    mIcon = widget.widgetGo.GetComponent<UIIcon>();
                    break;
                }          
        }
    }


    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            mDefault.SetActive(true);
            mBg.SetActive(false);
            return;
        }
        
        // Content is expected to be a SkillItem; its iconId is read right below.
        mSkill = content as SkillItem;
        
        mDefault.SetActive(false);
        mBg.SetActive(true);
        mIcon.IconID = mSkill.iconId;
        // onClick is assigned, not added, so a reused cell keeps only one handler; the lambda
        // reads mSkill at click time, which is the latest content.
        UIEventListener.Get(mBg).onClick = (o) => { SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_TASK_ACHIEVE_SKILL, mSkill); };
    }
}
