/*
 * Shows a skill tip for the AnqiSkillItem passed to OnStart: a fixed label from string 95147, the
 * icon, the description, and a title built from format string 95157 with the skill's name and
 * level. A close button closes it.
 */
using UnityEngine;
using ProtoAnqi;

public class AnQiSkilTipUI : ASteinUIBase
{
    GameObject mFuShenSkill;
    UIIcon Icon;
    UILabel Name;
    UILabel Desc;
    UILabel fushenLabel;
    AnqiSkillItem pCurItem;

    #region Widget回调
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "FushenSkill":
                {
                    mFuShenSkill = widget.widgetGo;
                    break;
                }

            case "Icon":
                {
                    Icon = widget.widgetGo.GetComponent<UIIcon>();
                    break;
                }
            case "Name":
                {
                    Name = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "Desc":
                {
                    Desc = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "fushenLabel":
                {
                    fushenLabel = widget.widgetGo.GetComponent<UILabel>();
                    break;
                }
            case "Close":
                {
                    UIEventListener.Get(widget.widgetGo).onClick = OnClickClose;
                    break;
                }
        }
    }
    #endregion

    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    #region Public methods

    public void OnClickClose(GameObject pObj)
    {
        SelfClose();
    }
    #endregion

    /// <summary>
    /// The parameter must be an AnqiSkillItem, because pCurItem is used without a null check.
    /// Format string 95157 receives the name as its first argument and the level as its second.
    /// </summary>
    public override void OnStart(object param = null)
    {
        pCurItem = param as AnqiSkillItem;
       
        fushenLabel.text = ManualLangCommon.GetString(95147);
        Icon.IconID = pCurItem.iconId;
        Desc.text = pCurItem.detail;
        Name.text =  string.Format(ManualLangCommon.GetString(95157), pCurItem.name, pCurItem.level);
    }

    public override void OnOpenBegin()
    {
    }
}
