using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ProtoCommon;
using ProtoAnqi;
/// <summary>
/// Shows one item cell with its count. An empty cell is covered and ignores input. A tap raises
/// item event 1 and a one-second hold opens the item tips. DisableOrEnableClick lets a caller cover
/// or uncover a filled cell.
/// </summary>
public class AnQiHeChengItem : ASUIItemBase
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

    private GameObject mFocus;

    private GameObject mCover;


    public ItemCell mCell;

    /// <summary>
    /// Set by SetContentImpl from whether data exists, and also by DisableOrEnableClick. Click and
    /// press are ignored while it is true.
    /// </summary>
    public bool mCoverd;

    /// <summary>
    /// Cleared on release so the pending ShowTips coroutine won't open tips after a short tap.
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
                UIEventListener.Get(widget.widgetGo).onClick = ClickItem;
                UIEventListener.Get(widget.widgetGo).onPress = PressItem;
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
                mCover = widget.widgetGo;
                break;
        }
    }

    void PressItem(GameObject go, bool state)
    {
        if (mCoverd)
        {
            return;
        }
        if (state)
        {
            isPressed = true;
            // After one second ShowTips opens the tips only if the press is still held.
            StartCoroutine(ShowTips());
        }
        else
        {
            isPressed = false;
        }
    }

    IEnumerator ShowTips()
    {
        yield return new WaitForSeconds(1f);
        if (isPressed)
        {
            TipsUtils.OpenTips(TipsSource.None, _itemData as ItemCell);
        }
    }
    public override void SetContentImpl(object content)
    {
        if (content == null) { return; };
        mCell = content as ItemCell;
        // An empty cell blanks the icon sprite's name instead of setting IconID, then covers the
        // cell and hides the effect.
        if (mCell.data == null)
        {
            mCoverd = true;
            mIcon.GetComponent<UISprite>().spriteName = "";
            mCount.text = "";
            mQuality.spriteName = "";
            mEffect.SetActive(false);
            mCover.SetActive(true);
            return;
        }
        mIcon.IconID = mCell.data.imageId;
        // Unlike the empty path, a filled cell shows its count together with quality, level and
        // effect.
        mCount.text = mCell.count.ToString();
        CommonTools.SetQuality(mQuality, mCell.data.qualityType);
        CommonTools.SetGoodsLevel(mLevel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        mCover.SetActive(false);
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
    /// The cover and the input block move together, so a cell covered here ignores click and press
    /// until SetContentImpl or this method clears it.
    /// </summary>
    public void DisableOrEnableClick(bool value)
    {
        mCoverd = value;
        mCover.SetActive(value);
    }

    #endregion
}
