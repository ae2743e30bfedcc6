/*
 * Shows one goods slot from an ItemCell. OnPostWidgetAssemble keeps references to the named child
 * widgets, and SetContentImpl fills the icon, quality frame, amount and goods effect from the
 * cell, or hides them when the content is not an ItemCell. Clicking opens the item tips.
 * ShowEffect creates a particle proxy on the icon the first time it is called and reuses it after
 * that, and OnRemove terminates it.
 */
using UnityEngine;

public class SoulGoodsTemplate : ASUIItemBase
{
    UIIcon mIcon;
    UISprite mQuality;
    UILabel mNumLabel;
    GameObject mEffect;
    UISprite mChip;

    ItemCell mCell;
    ParticleEffectProxy mEffectProxy;

    /// <summary>
    /// Children are matched by GameObject name. SetContentImpl reads all five widget fields
    /// directly, so the prefab needs a child with each of these names.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.widgetGo.name)
        {
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Count":
                mNumLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Effect":
                mEffect = widget.widgetGo;
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mCell = content as ItemCell;

        NGUITools.SetActive(mQuality.gameObject, mCell != null);
        NGUITools.SetActive(mIcon.gameObject, mCell != null);
        NGUITools.SetActive(mNumLabel.gameObject, mCell != null);
        NGUITools.SetActive(mEffect.gameObject, mCell != null);
        // The chip sprite starts hidden for every content. For a real cell it is then handed to
        // SetChipFlag.
        NGUITools.SetActive(mChip.gameObject, false);

        if (mCell == null)
        {
            return;
        }
        
        mIcon.IconID = mCell.data.imageId;

        CommonTools.SetQuality(mQuality, mCell.data.qualityType);

        mNumLabel.text = CommonTools.GetChineseAmount(mCell.count);

        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);

        CommonTools.SetChipFlag(mChip, mCell);
    }

    public void OnClickSelect()
    {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }

    /// <summary>
    /// 播放品质光圈
    /// </summary>
    public void ShowEffect()
    {
        if(mEffectProxy == null)
        {
            mEffectProxy = new ParticleEffectProxy(mIcon.gameObject);
        }
        mEffectProxy.SetAttachToPanel(true);
        mEffectProxy.SetScale(1);
        mEffectProxy.Play(26283.ToString(),false);
    }

    public override void OnRemove()
    {
        base.OnRemove();
        if (mEffectProxy != null)
        {
            mEffectProxy.Terminate();
            mEffectProxy = null;
        }
    }
}
