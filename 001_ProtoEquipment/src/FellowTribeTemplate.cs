/*
 * Draws one tribe member cell. It renders two looks depending on intimacy. With zero or less, the
 * member is unmet: the name and icon are greyed, no level or heart is shown, and the unknown
 * marker appears. Above zero, the name is coloured by quality. The level text and heart take their
 * colour from the relationship phase that NpcRelationManager derives from intimacy. A click raises
 * item event 0, and FellowTribeUI shows that member's details.
 */
using ProtoPartnership;
using ProtoRelationship;
using UnityEngine;

public class FellowTribeTemplate : ASUIItemBase
{
  private UIToggle mClickBtn;
  private UILabel mName;
  private UILabel mLevel;
  private UISprite mHeart;
  private UIIcon mIcon;
  private UISprite mQuality;
  private GameObject mUnknown;
  public PartnerTribeItem mMember;

  public override void OnPostWidgetAssemble(WidgetBase widget)
  {
    base.OnPostWidgetAssemble(widget);
    switch (widget.widgetGo.name)
    {
      case "Btn":
        this.mClickBtn = widget.widgetGo.GetComponent<UIToggle>();
        break;
      case "Name":
        this.mName = widget.widgetGo.GetComponent<UILabel>();
        break;
      case "Level":
        this.mLevel = widget.widgetGo.GetComponent<UILabel>();
        break;
      case "Heart":
        this.mHeart = widget.widgetGo.GetComponent<UISprite>();
        break;
      case "Icon":
        this.mIcon = widget.widgetGo.GetComponent<UIIcon>();
        break;
      case "Quality":
        this.mQuality = widget.widgetGo.GetComponent<UISprite>();
        break;
      case "Unknown":
        this.mUnknown = widget.widgetGo;
        break;
    }
  }

  public override void SetContentImpl(object content)
  {
    if (content == null)
    {
      Debug.Log("item data is null");
    }
    else
    {
      this.mMember = content as PartnerTribeItem;
      // Pre-checks the toggle only for the item whose id is 0, matching FellowTribeUI selecting
      // the first sorted member.
      this.mClickBtn.Set(this.id == 0);
      this.mIcon.IconID = this.mMember.iconID;
      CommonTools.SetQuality(this.mQuality, this.mMember.quality);
      // Intimacy of zero or less counts as not yet met. FellowTribeUI.CompareMember uses the same
      // split to sort these members last.
      if (this.mMember.intimacy <= 0)
      {
        this.mName.text = "[808080]" + this.mMember.relationshipName;
        // The tint is (0.5, 0.5, 0.5), half brightness on every channel, which greys the icon to
        // match the name.
        this.mIcon.UISprite.color = new Color(0.5019608f, 0.5019608f, 0.5019608f);
        this.mLevel.text = string.Empty;
        this.mHeart.gameObject.SetActive(false);
        this.mUnknown.SetActive(true);
      }
      else
      {
        this.mName.text = CommonTools.GetColorByQuality(this.mMember.quality) + this.mMember.relationshipName;
        // Restores a white tint. Without it, a grey tint set by earlier zero-intimacy content
        // would carry over when this item gets new content.
        this.mIcon.UISprite.color = new Color(1f, 1f, 1f);
        // The phase lookup maps the raw intimacy to a phase record that supplies both the
        // displayed level and its colour string.
        RelationshipPhaseItem phase = NpcRelationManager.GetInstance().GetPhase(this.mMember.intimacy);
        this.mLevel.text = string.Format(ManualLangCommon.GetString(24401), phase.level);
        this.mHeart.gameObject.SetActive(true);
        this.mHeart.color = CommonTools.HexToRGB(phase.color);
        // The final level text is the localised level string wrapped in a tag built from
        // phase.color. The same colour string is converted by HexToRGB for the heart sprite above.
        this.mLevel.text = "[" + phase.color + "]" + string.Format(ManualLangCommon.GetString(24401), phase.level);
        this.mUnknown.SetActive(false);
      }
    }
  }

  public void OnClickSelect()
  {
    this.InvokeItemEvent(0);
  }
}
