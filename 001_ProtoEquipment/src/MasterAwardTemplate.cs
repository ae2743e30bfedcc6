/*
 * Shows one reward entry on the master-apprentice upgrade result screen. OnPostWidgetAssemble
 * caches child widgets by name, SetContentImpl turns the content into item cells and draws the
 * first one, and OnClickBtn reuses those cells for a tips popup or a list view. PlayEffect and
 * OnRemove share mEffect, which is created on the first play and terminated on removal.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
///  师徒升级成功界面奖励item
/// </summary>
public class MasterAwardTemplate : ASUIItemBase
{
    public UIIcon mIcon;
    private UISprite mQuality;
    private UILabel mNumLabel;
    public UILabel mScoreLabel;
    public GameObject mLine;
    private ParticleEffectProxy mEffect;
    /// <summary>
    /// Filled by SetContentImpl, so OnClickBtn needs content to have been set first.
    /// </summary>
    private List<ItemCell> mCells;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);

        switch (widget.widgetGo.name)
        {
            case "Icon":
                mIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Quality":
                mQuality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Num":
                mNumLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Score":
                mScoreLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Line":
                mLine = widget.widgetGo;
                break;
            default:
                break;
        }
    }

    public override void OnRemove()
    {
        base.OnRemove();
        if (mEffect != null)
        {
            mEffect.Terminate();
            mEffect = null;
        }
    }

    public override void SetContentImpl(object content)
    {
        ProtoGoodsCommon.TokenAndGoodsLiteItem item = content as ProtoGoodsCommon.TokenAndGoodsLiteItem;
        // Only the first cell drives the icon and the quality frame, and the count label is
        // cleared rather than filled.
        mCells = CommonTools.GetItemCell(item);

        ItemCell cell = mCells[0];
        mIcon.IconID = cell.data.imageId;
        CommonTools.SetQuality(mQuality, cell.data.qualityType);
        mNumLabel.text = string.Empty;
    }

    // 点击item弹出tips
    public void OnClickBtn()
    {
        int tCount = mCells.Count;
        // Exactly one cell opens its tips directly. Any other count, including zero, opens the
        // award list UI with the whole list.
        if (tCount == 1)
        {
            TipsUtils.OpenTips(TipsSource.None, mCells[0]);
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.UI_MASTER_AWARD, mCells);
        }        
    }

    public void PlayEffect()
    {
        if(mEffect == null)
        {
            // Created once and reused by later calls until OnRemove terminates it and sets it to
            // null.
            mEffect = new ParticleEffectProxy(mIcon.gameObject);
        }
        mEffect.SetAttachToPanel(true);
        mEffect.SetScale(1.0f);
        mEffect.Play(EffectConstant.UI_MASTER_AWARD.ToString(), false);
    }
}
