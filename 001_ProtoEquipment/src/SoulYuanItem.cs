/*
 * Shows one bag entry for an ItemCell: name, count, score, quality frame, goods effect and two
 * place buttons. An empty slot hides all of these. The InstanceID, Count and Cell accessors return
 * empty, zero or null when no cell is held. The click handlers only raise item events (Select for
 * placing one, Drag for one-key placing) or open item tips; the listener performs the action.
 * GetScore and GetEffectStartPos give that listener the transform score and the icon position.
 */
using UnityEngine;
/// <summary>
/// 元魂背包道具
/// </summary>
public class SoulYuanItem : ASUIItemBase
{
    UIIcon mIcon;
    UISprite mQuality;
    UILabel mNumLabel;
    GameObject mEffect;

    ItemCell mCell;

    UILabel mName;
    UILabel mCount;
    UILabel mScore;

    /// <summary>
    /// These public fields are assigned from the assembled ButtonWidget, and SetContentImpl reads
    /// their widgetGo, so the prefab needs both names.
    /// </summary>
    public ButtonWidget mPlaceBtn;
    public ButtonWidget mOneKeyPlaceBtn;

    /// <summary>
    /// Set only when the content's data is TransformGoods.
    /// </summary>
    int score;//变换时用于增加阅历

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

    public int Count
    {
        get
        {
            if(mCell == null)
            {
                return 0;
            }
            return mCell.count;
        }
    }

    public ItemCell Cell
    {
        get
        {
            return mCell;
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch(widget.widgetGo.name)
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
            case "name":
                mName = (widget as SUILableWidget).lable;
                break;
            case "count":
                mCount = (widget as SUILableWidget).lable;
                break;
            case "VerveBtn":
                mPlaceBtn = widget as ButtonWidget;
                break;
            case "OneKeyVerveBtn":
                mOneKeyPlaceBtn = widget as ButtonWidget;
                break;
            case "score":
                mScore = (widget as SUILableWidget).lable;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mCell = content as ItemCell;
        NGUITools.SetActive(mName.gameObject, mCell != null);
        NGUITools.SetActive(mCount.gameObject, mCell != null);
        NGUITools.SetActive(mIcon.gameObject, mCell != null);
        NGUITools.SetActive(mCount.gameObject, mCell != null);
        NGUITools.SetActive(mQuality.gameObject, mCell != null);
        NGUITools.SetActive(mEffect.gameObject, mCell != null);
        NGUITools.SetActive(mNumLabel.gameObject, mCell != null);
        NGUITools.SetActive(mPlaceBtn.widgetGo, mCell != null);
        NGUITools.SetActive(mOneKeyPlaceBtn.widgetGo, mCell != null);
        NGUITools.SetActive(mScore.gameObject, mCell != null);


        if (mCell == null)
        {
            return;
        }
        mIcon.IconID = mCell.data.imageId;

        CommonTools.SetQuality(mQuality, mCell.data.qualityType);

        // The small count label is hidden right after being activated above. The amount is shown
        // instead in the count label, using its own localized format.
        mNumLabel.gameObject.SetActive(false);
        mCount.text = string.Format(ManualLangCommon.GetString(1000867), mCell.count);

        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);

        mName.text = CommonTools.GetColorByQuality(mCell.data.qualityType) + mCell.data.name;
        // Only TransformGoods data carries a score. For other goods the score label is blanked.
        TransformGoods transformation = mCell.data as TransformGoods;
        if (transformation != null)
        {
            mScore.text = string.Format(ManualLangCommon.GetString(1000961), transformation.Score);
            score = transformation.Score;
        }
        else
        {
            mScore.text = string.Empty;
        }
    }

    public void OnClickVerve()
    {
        InvokeItemEvent((int)ItemEvent.Select);
    }

    public void OnOneKeyVerveClick()
    {
        InvokeItemEvent((int)ItemEvent.Drag);
    }

    public void OnClickSelect()
    {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }

    /// <summary>
    /// Returns the icon's world position, or Vector3.zero when the icon was never assembled.
    /// </summary>
    public Vector3 GetEffectStartPos()
    {
        if (mIcon != null)
        {
            return mIcon.transform.position;
        }
        return Vector3.zero;
    }
    public int GetScore()
    {
        return score;
    }
}
