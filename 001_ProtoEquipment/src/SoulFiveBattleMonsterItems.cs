/*
 * List item for one battle monster. SetContentImpl shows a ShapeShiftingBattleMonsterItem's icon,
 * quality-colored name, time text, quality frame and element sprite, then grays every part when
 * the monster is not open. A click on the background raises the Select item event. The Select
 * widget is kept public, and nothing in this item changes it.
 */
using ProtoShapeShiftingBattle;

public class SoulFiveBattleMonsterItems : ASUIItemBase
{
    private UISprite mBg;
    private UISprite mQuality;
    private UIIcon mIcon;
    private UISprite mFiveAttr;
    public UnityEngine.GameObject mSelect;
    private UILabel mName;
    private UILabel mTip;
    public ShapeShiftingBattleMonsterItem mMonsterItem;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.widgetGo.name)
        {
            case "Bg":
                mBg = widget.widgetGo.GetComponent<UISprite>();
                UIEventListener.Get(widget.widgetGo).onClick = OnBgClick;
                break;
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "FiveAttr":
                mFiveAttr = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "OpenTip":
                mTip = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Select":
                mSelect = widget.widgetGo;
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mMonsterItem = content as ShapeShiftingBattleMonsterItem;
        mIcon.IconID = mMonsterItem.headId;
        // The color code from GetColorByQuality is prepended, so the name renders in its quality
        // color.
        mName.text = CommonTools.GetColorByQuality(mMonsterItem.quality) + mMonsterItem.name;
        mTip.text = mMonsterItem.timeInfo;
        CommonTools.SetQuality(mQuality, mMonsterItem.quality);
        mFiveAttr.spriteName = GetFiveAttrTypeSprite(mMonsterItem.attribute);

        #region 开启黑白科技
        // The icon may have no sprite yet, so it is grayed only when one exists.
        if (mIcon.UISprite != null)
        {
            mIcon.UISprite.GraySprite(!mMonsterItem.isOpen);
        }
        // Graying is reapplied from the current isOpen on every fill, so a reused item switches
        // back to color when its new monster is open.
        mBg.GraySprite(!mMonsterItem.isOpen);
        mQuality.GraySprite(!mMonsterItem.isOpen);
        mFiveAttr.GraySprite(!mMonsterItem.isOpen);
        // Closed names use a gray of 165/255, about 0.65 per channel. The tip turns red when the
        // monster is open and gray when it is closed.
        mName.color = mMonsterItem.isOpen ? UnityEngine.Color.white : new UnityEngine.Color(165 / 255f, 165 / 255f, 165 / 255f);
        mTip.color = mMonsterItem.isOpen ? UnityEngine.Color.red : UnityEngine.Color.gray;
        #endregion
    }

    /// <summary>
    /// Maps element type 1 to 5 to its sprite name; any other value gives an empty string, the same
    /// table as in SoulFiveBattleLevelItems.
    /// </summary>
    private string GetFiveAttrTypeSprite(int FiveAttrType)
    {
        switch (FiveAttrType)
        {
            case 1:
                return "bs_jin1";
            case 2:
                return "bs_mu1";
            case 3:
                return "bs_shui1";
            case 4:
                return "bs_huo1";
            case 5:
                return "bs_tu1";
            default:
                return string.Empty;
        }
    }
    /// <summary>
    /// The item only raises Select; the owning list decides what selecting a monster does.
    /// </summary>
    private void OnBgClick(UnityEngine.GameObject pObj)
    {
        InvokeItemEvent((int)ItemEvent.Select);
    }
}
