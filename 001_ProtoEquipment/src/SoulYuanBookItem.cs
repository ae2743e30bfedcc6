/*
 * Displays one entry of ShapeShiftingFiveItem records: name and level tinted by quality, the icon,
 * an obtained flag, and a head icon grayed while the record is not active. Clicking the bg widget
 * raises a Select item event. SetSelect toggles the selection marker, and SetContentImpl always
 * clears it.
 */
using UnityEngine;
// <summary>
/// 英魂列表
/// </summary>
public class SoulYuanBookItem : ASUIItemBase
{
    GameObject mSelect;
    UISprite mSprite;
    UIIcon mIcon;
    UILabel mName;
    UILabel mLevel;
    GameObject mFlag;
    // 消息数据Item
    ProtoShapeShifting.ShapeShiftingFiveItem mFiveItem;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch(widget.widgetGo.name)
        {
            case "bg":
                UIEventListener.Get(widget.widgetGo).onClick = this.OnSelect;
                break;
            case "select":
                mSelect = widget.widgetGo;
                break;
            case "name":
                mName = (widget as SUILableWidget).lable;
                break;
            case "level":
                mLevel = (widget as SUILableWidget).lable;
                break;
            case "headIcon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                // The headIcon object carries both a UIIcon and a UISprite. The sprite reference
                // is kept so it can be grayed.
                mSprite = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "getFlag":
                mFlag = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mFiveItem = content as ProtoShapeShifting.ShapeShiftingFiveItem;

        NGUITools.SetActive(mSelect, false);

        mName.text = CommonTools.GetColorByQuality(mFiveItem.quality) + mFiveItem.name;
        // Localized string 1000919 is used as a format string, with the level as argument {0}.
        mLevel.text = CommonTools.GetColorByQuality(mFiveItem.quality) + string.Format(ManualLangCommon.GetString(1000919), mFiveItem.level);
        mIcon.IconID = mFiveItem.iconId;


        NGUITools.SetActive(mFlag, mFiveItem.active);

        ColorUtils.GraySprite(mSprite, !mFiveItem.active);
    }

    public void OnSelect(GameObject go = null)
    {
        InvokeItemEvent((int)ItemEvent.Select);
    }

    public ProtoShapeShifting.ShapeShiftingFiveItem GetFiveItem()
    {
        return mFiveItem;
    }

    public void SetSelect(bool flag)
    {
        NGUITools.SetActive(mSelect, flag);
    }
}
