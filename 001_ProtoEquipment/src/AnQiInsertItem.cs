/*
 * Shows one selectable item cell with a toggle on its quality sprite. An empty cell has its
 * collider disabled and its toggle cleared, so it can't be picked. A filled cell enables the
 * collider. A click turns its toggle on and raises item event 1. The focus marker is shown only
 * when the item's id is zero.
 */
using ProtoAnqi;
using UnityEngine;
using ProtoCommon;

public class AnQiInsertItem : ASUIItemBase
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

    public bool mCoverd;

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

    /// <summary>
    /// Each fill first hides focus and cover, so a reused row keeps no old highlight.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null) { return; };
        mCell = content as ItemCell;
        mFocus.SetActive(false);
        mCover.SetActive(false);
        if (mCell.data == null)
        {
            mCoverd = true;
            mIcon.IconID = 0;
            mCount.text = "";
            // The quality sprite name is set to the literal text given here, not cleared as in the
            // other item classes.
            mQuality.spriteName = "null";
            mLevel.text = "";
            // mCoverd is true here, so the collider is disabled and clicks can't reach the cell.
            mQuality.gameObject.GetComponent<BoxCollider>().enabled = !mCoverd;
            // Set(false) clears the toggle so an empty slot never stays selected.
            mQuality.gameObject.GetComponent<UIToggle>().Set(false);
            mEffect.gameObject.SetActive(false);
            return;
        }
        mIcon.IconID = mCell.data.imageId;
        mCount.text = mCell.count.ToString();
        CommonTools.SetQuality(mQuality, mCell.data.qualityType);
        CommonTools.SetGoodsLevel(mLevel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        mCoverd = false;

        mQuality.gameObject.GetComponent<BoxCollider>().enabled = !mCoverd;
        // The focus marker appears only for the item whose id is zero.
        mFocus.SetActive(id == 0);
    }


    /// <summary>
    /// There is no cover check here; empty cells are kept out only because their collider is off.
    /// </summary>
    public void ClickItem(GameObject pObj)
    {
        mQuality.gameObject.GetComponent<UIToggle>().value = true;
        mQuality.gameObject.GetComponent<UIToggle>().Set(true);
        InvokeItemEvent(1);
    }
    #endregion
}
