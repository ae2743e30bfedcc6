/*
 * Fills one partner slot in the partner deployment list and keeps it matched to that partner's
 * deployment state. Widgets are picked up by name as the prefab is assembled. SetContentImpl then
 * either blanks the slot or fills the icon, level, quality frame and name from a PartnerBaseItem.
 * The partner's state decides whether the slot can be clicked or is masked with a fight or assist
 * tag. While the item is added it listens to FellowManager's active-change event so UpdateState
 * can re-read that state, and OnRemove drops the subscription.
 */
using ProtoPartner;
using UnityEngine;

/// <summary>
/// 伙伴出战界面模版
/// </summary>
public class FellowFightTemplate : ASUIItemBase
{
    private UIToggle mClick;
    private UIButton mClickBtn;
    private UIIcon mIcon;
    private UILabel mLevel;
    private UISprite mQuality;
    private GameObject mFocus;
    private UILabel mNameLabel;
    private GameObject mMask;
    private GameObject mFightFlag;  //出战标签
    private GameObject mHelpFlag;  //助阵标签
    public PartnerBaseItem mFellow;


    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Click":
                mClick = widget.widgetGo.GetComponent<UIToggle>();
                mClickBtn = widget.widgetGo.GetComponent<UIButton>();
                //添加长按事件
                ItemDragController item = widget.widgetGo.EnsureComponent<ItemDragController>();
                item.mDragItem = this.gameObject;
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Level":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Name":
                mNameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Focus":
                mFocus = widget.widgetGo;
                break;
            case "Mask":
                mMask = widget.widgetGo;
                break;
            case "Fight":
                mFightFlag = widget.widgetGo;
                break;
            case "Help":
                mHelpFlag = widget.widgetGo;
                break;

        }
    }

    public override void OnAdd()
    {
        base.OnAdd();
        // This subscription is paired with the removal in OnRemove. Without that removal,
        // FellowManager would keep calling UpdateState on an item that has left the list.
        FellowManager.GetInst().OnActiveChangeInvoke += UpdateState;
    }

    public override void OnRemove()
    {
        base.OnRemove();
        FellowManager.GetInst().OnActiveChangeInvoke -= UpdateState;
    }

    public override void SetContentImpl(object content)
    {
        // Null content empties the slot instead of leaving the previous partner's picture in it.
        if (content == null)
        {
            mFellow = null;
            ClearIcon();
            return;
        }
        mFellow = content as PartnerBaseItem;
        RefreshIcon();
    }

    public void ClearIcon()
    {
        // Turns the toggle off and disables the button, so an empty slot cannot be clicked, and
        // hides the icon, focus, mask and both tags. The level and quality widgets are left as
        // they were.
        mClick.Set(false);
        mClickBtn.enabled = false;
        mIcon.gameObject.SetActive(false);
        mFocus.SetActive(false);
        mNameLabel.text = string.Empty;
        mMask.SetActive(false);
        mFightFlag.SetActive(false);
        mHelpFlag.SetActive(false);
    }

    public void RefreshIcon()
    {
        // Starting from the cleared look keeps tags from the previous partner from carrying over.
        // RefreshState then runs last, and for state 0 it turns the click widgets back on after
        // ClearIcon disabled the button.
        ClearIcon();

        mIcon.gameObject.SetActive(true);
        mIcon.IconID = mFellow.iconId;
        mLevel.text = mFellow.upgradeItem.upgradeLevel.ToString();
        CommonTools.SetQuality(mQuality, mFellow.quality);
        mNameLabel.text = CommonTools.GetColorByQuality(mFellow.quality) + mFellow.partnerName;
        RefreshState(mFellow.state);
    }

    public void RefreshState(int state)
    {

        // State 0 is selectable with no mask, 1 is masked with the fight tag, and 2 is masked with
        // the assist tag. In states 1 and 2 both the toggle and the button are disabled so the
        // slot cannot be clicked. Any other value changes nothing, so after RefreshIcon the button
        // stays disabled and no tag shows.
        switch (state)
        {
            case 0:
                mClick.enabled = true;
                mClickBtn.enabled = true;
                mMask.SetActive(false);
                mFightFlag.SetActive(false);
                mHelpFlag.SetActive(false);
                break;
            case 1:
                mClick.enabled = false;
                mClickBtn.enabled = false;
                mMask.SetActive(true);
                mFightFlag.SetActive(true);
                mHelpFlag.SetActive(false);
                break;
            case 2:
                mClick.enabled = false;
                mClickBtn.enabled = false;
                mMask.SetActive(true);
                mFightFlag.SetActive(false);
                mHelpFlag.SetActive(true);
                break;
        }
    }



    public void OnClickSelect()
    {
        // Raises item event 0 to the list that owns this slot.
        this.InvokeItemEvent(0);
    }

    public void UpdateState()
    {
        // The toggle and focus are cleared before the state is re-read, so no slot stays
        // highlighted after an activation change.
        mClick.Set(false);
        mFocus.SetActive(false);
        RefreshState(mFellow.state);
    }

}
