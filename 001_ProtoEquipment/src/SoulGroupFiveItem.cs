/*
 * Shows one five-element entry in one of two layouts. With id 0 it fills the current panel with an
 * icon and a name; with any other id it fills the harm panel with an icon, a description and a
 * percentage. OnPostWidgetAssemble first stores the panel objects, sprites and labels by widget
 * name. SetContentImpl then reads fiveType and percent from a ShapeShiftingFiveHarmItem and hands
 * them to the private helpers. Each helper maps fiveType 1 to 5 to a sprite name or to a localized
 * string looked up by number.
 */
using UnityEngine;

public class SoulGroupFiveItem : ASUIItemBase {

    private GameObject mCurrent;
    private GameObject mHarm;

    private UISprite mCFiveSprte;
    private UILabel mCFiveDesc;

    private UISprite mHFiveSprite;
    private UILabel mHFiveDesc;
    private UILabel mHFivePer;

    public override void OnPostWidgetAssemble (WidgetBase widget)
    {
        base.OnPostWidgetAssemble (widget);
        // Each assembled widget is matched by its GameObject name. The sprite and label cases cast
        // the widget to the matching wrapper type to reach the NGUI component.
        switch (widget.widgetGo.name) {
            case "current":
                mCurrent = widget.widgetGo;
                break;
            case "harm":
                mHarm = widget.widgetGo;
                break;
            case "cfiveSprite":
                mCFiveSprte = (widget as SUISpriteWidget).sprite;
                break;
            case "cfiveLabel":
                mCFiveDesc = (widget as SUILableWidget).lable;
                break;
            case "hfiveSprite":
                mHFiveSprite = (widget as SUISpriteWidget).sprite;
                break;
            case "hfiveDescLabel":
                mHFiveDesc = (widget as SUILableWidget).lable;
                break;
            case "hfivePerLabel":
                mHFivePer = (widget as SUILableWidget).lable;
                break;
            default:
                break;
        }
    }

    public override void SetContentImpl (object content)
    {
        ProtoShapeShifting.ShapeShiftingFiveHarmItem item = content as ProtoShapeShifting.ShapeShiftingFiveHarmItem;
        // Both panels are toggled on every call, so the item shows exactly one of them whatever
        // was shown before.
        if (id == 0) {//五行类型
            mCurrent.SetActive (true);
            mHarm.SetActive (false);

            SetElementSprite (mCFiveSprte, item.fiveType);

            mCFiveDesc.text = GetElementName (item.fiveType);
        } else {
            mCurrent.SetActive (false);
            mHarm.SetActive (true);

            SetElementSprite (mHFiveSprite, item.fiveType);
            mHFiveDesc.text = GetElementDesc (item.fiveType);
            mHFivePer.text = GetHarmPer (item.percent);
        }
    }

    /// <summary>
    /// 设置五行图标
    /// </summary>
    private void SetElementSprite(UISprite sprite, int spriteType){
        // A fiveType outside 1 to 5 matches no case and leaves the sprite's current name
        // unchanged.
        switch (spriteType) {
            case 1:
                sprite.spriteName = "bs_jin1";
                break;
            case 2:
                sprite.spriteName = "bs_mu1";
                break;
            case 3:
                sprite.spriteName = "bs_shui1";
                break;
            case 4:
                sprite.spriteName = "bs_huo1";
                break;
            case 5:
                sprite.spriteName = "bs_tu1";
                break;
        }
    }

    private string GetElementName(int spriteType){
        // Starts empty so that a fiveType outside 1 to 5 returns an empty name. Each case passes a
        // fixed text id to ManualLangCommon.GetString.
        string str = string.Empty;
        switch (spriteType) {
            case 1:
                str = ManualLangCommon.GetString (1000894, false);
                break;
            case 2:
                str = ManualLangCommon.GetString (1000895, false);
                break;
            case 3:
                str = ManualLangCommon.GetString (1000896, false);
                break;
            case 4:
                str = ManualLangCommon.GetString (1000897, false);
                break;
            case 5:
                str = ManualLangCommon.GetString (1000898, false);
                break;
        }
        return str;
    }

    private string GetElementDesc (int spriteType)
    {
        // Same mapping shape as GetElementName but with a separate block of text ids, and
        // unmatched types again return an empty string.
        string str = string.Empty;
        switch (spriteType) {
            case 1:
                str = ManualLangCommon.GetString (1001203, false);
                break;
            case 2:
                str = ManualLangCommon.GetString (1001204, false);
                break;
            case 3:
                str = ManualLangCommon.GetString (1001205, false);
                break;
            case 4:
                str = ManualLangCommon.GetString (1001206, false);
                break;
            case 5:
                str = ManualLangCommon.GetString (1001207, false);
                break;
        }
        return str;
    }

    private string GetHarmPer (int per)
    {
        string str = string.Empty;
        // The bracketed hex prefix is label color markup, and the threshold is inclusive: percent
        // 100 gives "[008d00]100%", while 99 gives "[ff2121]99%".
        if (per >= 100) {
            str = "[008d00]";
        } else {
            str = "[ff2121]";
        }
        return str + per + "%";
    }
}
