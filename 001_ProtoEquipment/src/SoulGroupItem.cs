/*
 * Renders one soul entry in a list from a ShapeShiftingItem and locks entries for souls already in
 * a group. OnPostWidgetAssemble stores the named widgets and attaches a drag controller to the
 * Click object, and OnAdd clears the toggle. SetContentImpl clears focus, then asks SoulManager
 * whether the soul is the fighting one or is in a group; that decides the Fight, Help and Mask
 * markers and whether input stays enabled. Selection is reported outward through InvokeItemEvent.
 */
using System;
using UnityEngine;
// <summary>
/// 英魂列表
/// </summary>
public class SoulGroupItem : ASUIItemBase
{
    // 背景
    UIToggle mClick;
    UIButton mClickBtn;
    // icon
    UIIcon mIcon;

    GameObject mFocus;
    GameObject mFight;
    GameObject mHelp;

    // 品质
    UISprite mQuality;
    // 等级
    UILabel mLevel;
    /// <summary>
    /// 属性
    /// </summary>
    UISprite mElement;
    /// <summary>
    /// 編隊英魂的遮罩
    /// </summary>
    GameObject mMask;
    // 消息Item
    ProtoShapeShifting.ShapeShiftingItem mShapeShiftingItem;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Click":
                mClick = widget.widgetGo.GetComponent<UIToggle>();
                mClickBtn = widget.widgetGo.GetComponent<UIButton>();

                // mDragItem is pointed at this item's root GameObject, so a drag started on Click
                // refers to the whole entry.
                ItemDragController drag = SteinGeneralUtils.EnsureComponent<ItemDragController>(widget.widgetGo);
                drag.mDragItem = this.gameObject;

                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Focus":
                mFocus = widget.widgetGo;
                break;
            case "Fight":
                mFight = widget.widgetGo;
                break;
            case "Help":
                mHelp = widget.widgetGo;
                break;
            case "Quality":
                // These cases require the widget to be the SUI wrapper type named in the cast,
                // because the property is read straight from the as-cast result.
                mQuality = (widget as SUISpriteWidget).sprite;
                break;
            case "Level":
                mLevel = (widget as SUILableWidget).lable;
                break;
            case "Element":
                mElement = (widget as SUISpriteWidget).sprite;
                break;
            case "Mask":
                mMask = widget.widgetGo;
                break;
        }
    }

    public override void OnAdd()
    {
        base.OnAdd();
        mClick.Set(false);
    }

    public override void SetContentImpl(object content)
    {
        SetFocusState(false);

        mShapeShiftingItem = content as ProtoShapeShifting.ShapeShiftingItem;
        mIcon.IconID = mShapeShiftingItem.iconId;
        // The fighting soul shows only the Fight marker. Any other soul shows Help when it is in a
        // group.
        if (mShapeShiftingItem.Equals(SoulManager.GetInstance().GetFightSoul()))
        {
            mFight.SetActive(true);
            mHelp.SetActive(false);
        }
        else
        {
            mFight.SetActive(false);
            mHelp.SetActive(SoulManager.GetInstance().IsShapeShifitInGroup(mShapeShiftingItem.instanceId));
        }

        CommonTools.SetQuality(mQuality, mShapeShiftingItem.quality);
        mLevel.text = mShapeShiftingItem.upgradeItem.upgradeLevel.ToString();

        SetElementSprite(mElement, mShapeShiftingItem.fiveType);

        bool isInGroup = SoulManager.GetInstance().IsShapeShifitInGroup(mShapeShiftingItem.instanceId);
        mMask.SetActive(isInGroup);
        // 编队的Item不可以再拖动了
        mClick.enabled = !isInGroup;
        mClickBtn.enabled= !isInGroup;
        // Besides disabling the toggle and button components, this turns off the BoxCollider on
        // Click, so a grouped entry gets no NGUI touch or drag input at all.
        mClick.GetComponent<BoxCollider>().enabled = !isInGroup;
    }

    public ProtoShapeShifting.ShapeShiftingItem GetShapeShiftingItem()
    {
        return mShapeShiftingItem;
    }

    /// <summary>
    /// Maps fiveType 1 to 5 onto an element sprite. Any other value, such as 0, clears the sprite
    /// name so no element icon is drawn.
    /// </summary>
    private void SetElementSprite(UISprite sprite,int spriteType)
    {
        switch (spriteType)
        {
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
            default:
                sprite.spriteName = string.Empty;
                break;
        }
    }

    public void OnClickSelect()
    {
        InvokeItemEvent((int)ItemEvent.Select);
    }

    public void SetFocusState(bool b)
    {
        mFocus.SetActive(b);
    }
}
