/// <summary>
/// Skill detail popup that accepts either a partner skill item or a look skill item in OnStart and
/// fills the icon, name, level, description and type text from it. Widgets are cached by name in
/// OnPostWidgetAssemble, and clicking Back calls SelfClose. Partner skills whose type is not 2 show
/// the quality frame and the active-type text; type 2 and every look skill show the tinted quality
/// circle and the passive-type text. Each accepted branch restarts the panel's alpha tween. Any
/// other param leaves the previous contents in place.
/// </summary>
public class FellowSkillInfoUI : ASteinUIBase
{
    private UnityEngine.GameObject mBack;
    private UIIcon mIcon;
    private UISprite mQuality;
    private UISprite mQualityCircle;
    private UISprite mIcoBg;
    private UILabel mName;
    private UILabel mLevel;
    private UILabel mDesc;
    private UILabel mType;
    private UnityEngine.GameObject mPanel;
    #region 

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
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
            case "QualityCircle":
                mQualityCircle = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Level":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Desc":
                mDesc = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Type":
                mType = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "IcoBg":
                mIcoBg = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Panel":
                mPanel = widget.widgetGo;
                break;
        }
    }

    public override void OnStart(object param = null)
    {
        if (param is ProtoPartner.PartnerSkillItem)
        {
            ProtoPartner.PartnerSkillItem skillItem = param as ProtoPartner.PartnerSkillItem;
            mIcon.IconID = skillItem.iconId;
            mName.text = CommonTools.GetColorByQuality(skillItem.quality) + skillItem.name;
            // Level text appears only for level 1 or higher. For example, level 3 fills the
            // SkillLevelDesc format with "3", while level 0 leaves the label empty.
            mLevel.text = skillItem.level >= 1 ? string.Format(ManualLangCommon.GetString(EnumFellowLang.SkillLevelDesc), skillItem.level.ToString()) : string.Empty;
            mDesc.text = CommonTools.General + skillItem.detail;
            // Exactly one of the two quality sprites is active afterwards: the frame when type is
            // not 2, the circle when it is 2.
            if (skillItem.type != 2)
            {
                mQuality.gameObject.SetActive(true);
                CommonTools.SetQuality(mQuality, skillItem.quality);
                mType.text = ManualLangCommon.GetString(EnumFellowLang.SkillTypeActive);
                mQualityCircle.gameObject.SetActive(false);
            }
            else
            {
                mQualityCircle.gameObject.SetActive(true);
                // The circle is tinted with the same hex colour string used for the name,
                // converted by HexToRGB.
                mQualityCircle.color = CommonTools.HexToRGB(CommonTools.GetColorByQuality(skillItem.quality));
                mType.text = ManualLangCommon.GetString(EnumFellowLang.SkillTypePassive);
                mQuality.gameObject.SetActive(false);
            }

            // The panel must carry a TweenAlpha. Enabling it and resetting to the beginning
            // replays the tween from its start on every opening.
            var tween = mPanel.GetComponent<TweenAlpha>();
            tween.enabled = true;
            tween.ResetToBeginning();
        }
        else if (param is ProtoLook.LookSkillItem)
        {
            ProtoLook.LookSkillItem lookSkillItem = param as ProtoLook.LookSkillItem;
            mIcon.IconID = lookSkillItem.iconId;
            mName.text = CommonTools.GetColorByQuality(lookSkillItem.quality) + lookSkillItem.skillName;
            mLevel.text = lookSkillItem.skillLevel >= 1 ? string.Format(ManualLangCommon.GetString(EnumFellowLang.SkillLevelDesc), lookSkillItem.skillLevel.ToString()) : string.Empty;
            mDesc.text = CommonTools.General + lookSkillItem.detail;
            mQualityCircle.gameObject.SetActive(true);
            mQualityCircle.color = CommonTools.HexToRGB(CommonTools.GetColorByQuality(lookSkillItem.quality));
            mType.text = ManualLangCommon.GetString(EnumFellowLang.SkillTypePassive);
            mQuality.gameObject.SetActive(false);
            var tween = mPanel.GetComponent<TweenAlpha>();
            tween.enabled = true;
            tween.ResetToBeginning();
        }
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

    private void OnCloseClick(UnityEngine.GameObject pObj)
    {
        SelfClose();
    }

    #endregion
}
