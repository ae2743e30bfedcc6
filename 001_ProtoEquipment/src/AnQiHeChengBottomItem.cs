/*
 * Shows one item cell with icon, quality, level and effect. A cell without data is drawn covered
 * and ignores input. A tap on the quality sprite raises item event 1. Holding it for one second
 * opens the item tips through a coroutine that checks whether the press is still held.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 道具item
/// </summary>
public class AnQiHeChengBottomItem : ASUIItemBase
{
    // 物品底图
    private GameObject mBg;

    // 品质指示
    private UISprite mQuality;

    // 物品图标
    private UIIcon mIcon;

    // 物品数量
    private UILabel mCount;

    // 物品等级
    private UILabel mLevel;

    // 物品特效
    private GameObject mEffect;

    /// <summary>
    /// Assigned during assembly but not read anywhere in this class.
    /// </summary>
    private GameObject mFocus;

    private GameObject mCoverObj;


    public ItemCell mCell;

    /// <summary>
    /// True while the cell has no data; ClickItem and PressItem return early while it is set.
    /// </summary>
    public bool mCoverd;

    /// <summary>
    /// Tracks whether the quality sprite is still held, so ShowTips can tell a long press from a
    /// short one.
    /// </summary>
    bool isPressed;

    #region 重载
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Bg":
                mBg = widget.widgetGo;
                break;
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                // Press and click are bound to the quality sprite, so that widget receives all
                // touch input for the cell.
                UIEventListener.Get(widget.widgetGo).onPress = PressItem;
                UIEventListener.Get(widget.widgetGo).onClick = ClickItem;
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Count":
                mCount = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Level":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Effect":
                mEffect = widget.widgetGo;
                break;
            case "Focus":
                mFocus = widget.widgetGo;
                break;
            case "Cover":
                mCoverObj = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null) { return; };
        mCell = content as ItemCell;
        
        // An empty cell clears the icon, count and quality, shows the cover and hides the effect,
        // then returns before the level is set.
        if (mCell.data == null)
        {
            mCoverd = true;
            mIcon.IconID = 0;
            mCount.text = "";
            mQuality.spriteName = "";
            mCoverObj.SetActive(true);
            mEffect.SetActive(false);
            return;
        }
        mIcon.IconID = mCell.data.imageId;
        CommonTools.SetQuality(mQuality, mCell.data.qualityType);
        CommonTools.SetGoodsLevel(mLevel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        mCoverObj.SetActive(false);
        mCoverd = false;
    }


    public void ClickItem(GameObject pObj)
    {
        if (mCoverd)
        {
            return;
        }
        InvokeItemEvent(1);
    }
    
    /// <summary>
    /// Press down starts a one-second coroutine. Releasing clears isPressed, so a release before
    /// the second ends opens no tips.
    /// </summary>
    void PressItem(GameObject go, bool state)
    {
        if (mCoverd)
        {
            return;
        }
        if (state)
        {
            isPressed = true;
            StartCoroutine(ShowTips());
        }
        else
        {
            isPressed = false;
        }
    }

    /// <summary>
    /// It reads isPressed only after the wait. Each press starts its own coroutine, and each one
    /// checks the flag at its own end.
    /// </summary>
    IEnumerator ShowTips()
    {
        yield return new WaitForSeconds(1f);
        if (isPressed)
        {
            // The tip uses the base item data and not mCell; both come from the same content.
            TipsUtils.OpenTips(TipsSource.None, _itemData as ItemCell);
        }
    }
    #endregion
}
