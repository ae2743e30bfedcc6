/// <summary>
/// 伙伴技能显示组件
/// </summary>
public class FellowSkillItem : ASUIItemBase
{
    private UIIcon mIcon;
    private UILabel mName;
    private UISprite mQuality;
    private UILabel mLevel;

    #region 

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Bg":
                UIEventListener.Get(widget.widgetGo).onClick = OnClickBg;
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Level":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    /// <summary>
    /// The content is stored in _itemData so a click on Bg can pass the same skill item to the info
    /// popup. Null content is logged and leaves the old data and display.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            UnityEngine.Debug.Log("item data is null");

            return;
        }
        _itemData = content;
        ProtoPartner.PartnerSkillItem skillItem = content as ProtoPartner.PartnerSkillItem;
        mIcon.IconID = skillItem.iconId;

        // The level label is hidden for level 0 or below. Level 2, for example, shows "2".
        if (skillItem.level > 0)
        {
            mLevel.gameObject.SetActive(true);
            mLevel.text = skillItem.level.ToString();
        }
        else
        {
            mLevel.gameObject.SetActive(false);
        }

        // Quality is shown only as a tint on the Quality sprite, using the hex colour from
        // GetColorByQuality.
        mQuality.color = CommonTools.HexToRGB(CommonTools.GetColorByQuality(skillItem.quality));
    }

    #endregion

    /// <summary>
    /// Opens the skill info screen with the stored item. That screen's OnStart handles it through
    /// its partner-skill branch.
    /// </summary>
    private void OnClickBg(UnityEngine.GameObject mObj)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_SKILL_UI, _itemData);
    }
}
