/*
 * Shows one partner as a selectable list cell. OnPostWidgetAssemble binds child widgets by
 * GameObject name, and SetContentImpl then fills them from a PartnerBaseItem. A partner already on
 * travel shows its hint and cannot be clicked. OnClickSelect toggles the focus frame and reports
 * the new state to the owning container.
 */
using ProtoPartner;
using UnityEngine;

public class FellowTravelTemplate : ASUIItemBase
{
  private UIIcon mIcon;
  private UISprite mQuality;
  public GameObject mFocus;
  private UIButton mClick;
  private GameObject mHint;
  private GameObject mRecommend;
  private UILabel mTribeLabel;
  private UILabel mLevelLabel;
  public PartnerBaseItem mFellow;
  public override void OnPostWidgetAssemble(WidgetBase widget)
  {
    base.OnPostWidgetAssemble(widget);
    switch (widget.widgetGo.name)
    {
      case "Click":
        this.mClick = widget.widgetGo.GetComponent<UIButton>();
        break;
      case "Icon":
        this.mIcon = widget.widgetGo.GetComponent<UIIcon>();
        break;
      case "Quality":
        this.mQuality = widget.widgetGo.GetComponent<UISprite>();
        break;
      case "Focus":
        this.mFocus = widget.widgetGo;
        break;
      case "Hint":
        this.mHint = widget.widgetGo;
        break;
      case "Recommend":
        this.mRecommend = widget.widgetGo;
        break;
      case "Tribe":
        this.mTribeLabel = widget.widgetGo.GetComponent<UILabel>();
        break;
      case "Level":
        this.mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
        break;
    }
  }

  public override void SetContentImpl(object content)
  {
    // Null content is only logged, so the widgets keep whatever the previous content put in them.
    if (content == null)
    {
      Debug.Log("item data is null");
    }
    else
    {
      // Content must be a PartnerBaseItem. `as` yields null for any other type, and the member
      // reads below would then throw.
      this.mFellow = content as PartnerBaseItem;
      this.mIcon.IconID = this.mFellow.iconId;
      CommonTools.SetQuality(this.mQuality, this.mFellow.quality);
      // Every new content starts unfocused with the recommend marker hidden. The owner can show
      // the marker afterwards through RefreshRecommendAndTribe.
      this.mFocus.SetActive(false);
      this.mHint.SetActive(this.mFellow.travel);
      this.mRecommend.SetActive(false);
      this.mTribeLabel.text = CommonTools.GetFellowTribeName(this.mFellow.tribeId);
      // Disabling the button is what keeps a travelling partner from being selected. The hint
      // shown above carries the reason.
      this.mClick.enabled = !this.mFellow.travel;
      this.mLevelLabel.text = this.mFellow.upgradeItem.upgradeLevel.ToString();
    }
  }

  public void RefreshRecommendAndTribe(bool isRecommend, bool isTribe)
  {
    this.mRecommend.SetActive(isRecommend);
    this.mTribeLabel.gameObject.SetActive(isTribe);
  }

  public void OnClickSelect()
  {
    // The focus frame's own active state is the selection flag. The event op is 1 after selecting
    // and 0 after deselecting, so the owner can track a multi-selection.
    this.mFocus.SetActive(!this.mFocus.activeSelf);
    if (this.mFocus.activeSelf)
      InvokeItemEvent(1);
    else
      this.InvokeItemEvent(0);
  }
}
