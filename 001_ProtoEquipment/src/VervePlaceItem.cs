/*
 * Shows one verve wear slot that is either empty or holds an ItemCell. SetContentImpl and SetItem
 * both fill the icon, quality and goods effect, and the effect object is visible only when the
 * goods' effectId is nonzero. SetEmpty clears the cell and hides every widget. Clicking the slot
 * empties it first and then raises a HoverOut item event, so a listener sees the slot already
 * cleared.
 */
using UnityEngine;
/// <summary>
/// 元魂佩戴栏
/// </summary>
public class VervePlaceItem : ASUIItemBase
{
    UIIcon mIcon;
    UISprite mQuality;
    UILabel mNumLabel;
    GameObject mEffect;

    ItemCell mCell;

    public string InstanceID
    {
        get
        {
            if(mCell == null)
            {
                return string.Empty;
            }
            return mCell.instanceId;
        }
    }

    public bool HaveItem
    {
        get
        {
            return mCell != null;
        }
    }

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
        }
    }

    public override void SetContentImpl(object content)
    {
        mCell = content as ItemCell;

        NGUITools.SetActive(mQuality.gameObject, mCell != null);
        NGUITools.SetActive(mIcon.gameObject, mCell != null);
        NGUITools.SetActive(mNumLabel.gameObject, mCell != null);
        // The && short-circuit keeps data from being read when the cell is null.
        NGUITools.SetActive(mEffect, mCell != null && mCell.data.effectId != 0);


        if (mCell == null)
        {
            return;
        }
        mIcon.IconID = mCell.data.imageId;

        CommonTools.SetQuality(mQuality, mCell.data.qualityType);

        // The count label is activated with empty text, so no amount is shown.
        mNumLabel.text = string.Empty;

        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
    }

    public void OnClickSelect()
    {
        SetEmpty();
        InvokeItemEvent((int)ItemEvent.HoverOut);
    }

    public void SetEmpty()
    {
        mCell = null;

        NGUITools.SetActive(mQuality.gameObject, false);
        NGUITools.SetActive(mIcon.gameObject, false);
        NGUITools.SetActive(mNumLabel.gameObject, false);
        NGUITools.SetActive(mEffect, false);
    }

    /// <summary>
    /// Unlike SetContentImpl, this ignores a null cell and the slot keeps its current item.
    /// SetEmpty is the way to clear it.
    /// </summary>
    public void SetItem(ItemCell cell)
    {
        if (cell == null)
            return;

        mCell = cell;
        mIcon.IconID = mCell.data.imageId;

        CommonTools.SetQuality(mQuality, mCell.data.qualityType);

        mNumLabel.text = string.Empty;

        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);

        NGUITools.SetActive(mQuality.gameObject, true);
        NGUITools.SetActive(mIcon.gameObject, true);
        NGUITools.SetActive(mNumLabel.gameObject, true);
        NGUITools.SetActive(mEffect, mCell.data.effectId != 0);
    }
}
