/*
 * Shows one reward in the arena result's reward list. SetContentImpl turns a DropRewardItem into
 * an ItemCell through CommonTools and fills the icon, name, count, quality frame, level and effect
 * from it. A click opens the tips panel for that same cell.
 */
using ProtoDrop;

public class ArenaRewardItem : ASUIItemBase
{
    UIIcon mGoodsIcon;
    UISprite mGoodsQuallityFrame;
    UILabel mGoodsName;
    UILabel mGoodsNum;
    UILabel mLevel;
    UnityEngine.GameObject mEffect;
    ItemCell mRewardCell;

    public ArenaRewardItem()
    {

    }

    /// <summary>
    /// Matches widgets by GameObject name only, whatever their type.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "ICONSprite":
                mGoodsIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "FrameSprite":
                mGoodsQuallityFrame = (widget as SUISpriteWidget).sprite;
                break;
            case "goodsName":
                mGoodsName = (widget as SUILableWidget).lable;
                break;
            case "goodsNum":
                mGoodsNum = (widget as SUILableWidget).lable;
                break;
            case "LEVEL":
                mLevel = (widget as SUILableWidget).lable;
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }

        DropRewardItem goods = content as DropRewardItem;
        mRewardCell = CommonTools.GetItemCell(goods);

        mGoodsIcon.IconID = mRewardCell.data.imageId;
        mGoodsName.text = mRewardCell.data.name;
        // The count appears only above one; for example, 1 shows nothing and 5 shows "5".
        mGoodsNum.text = (mRewardCell.count > 1) ? mRewardCell.count.ToString() : string.Empty;
        CommonTools.SetQuality(mGoodsQuallityFrame, mRewardCell.data.qualityType);
        CommonTools.SetGoodsLevel(mLevel, mRewardCell);
        CommonTools.SetGoodsEffect(mEffect, mRewardCell.data.effectId);
    }

    /// <summary>
    /// mRewardCell is set only after SetContentImpl has run with content that is not null.
    /// </summary>
    public void ClickOpenTips()
    {
        TipsUtils.OpenTips(TipsSource.AsynchronousArena, mRewardCell);
    }
}
