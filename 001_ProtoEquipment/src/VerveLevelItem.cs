/*
 * Shows one verve level row from a ShapeShiftingVerveDataItem: a name label, a level-specific
 * sprite, and a reach marker shown when the row's level is at or below SoulManager's current verve
 * level. Clicking raises a Select event. Level, Name and Desc expose the row data, with empty
 * defaults when none is set. ShowUpgradeEffect hides the reach marker and plays an effect; two
 * seconds later OnEffectEnd restores the marker and raises a Drag event to signal the end.
 */
using UnityEngine;

/// <summary>
/// 元魂界面等級Item
/// </summary>
public class VerveLevelItem : ASUIItemBase
{
    UILabel mNameLabel;
    // 達到元魂等级要求
    GameObject mReach;
    // 等级图片
    UISprite mLevelSprite;
    // 特效
    GameObject mEffect;

    ProtoShapeShifting.ShapeShiftingVerveDataItem mDataItem;

    ParticleEffectProxy mUpgradeEffect;

    public int Level
    {
        get
        {
            if (mDataItem == null)
                return 0;
            return mDataItem.level;
        }
    }

    public string Name
    {
        get
        {
            if (mDataItem == null)
                return string.Empty;
            return mDataItem.name;
        }
    }

    public string Desc
    {
        get
        {
            if (mDataItem == null)
                return string.Empty;
            return mDataItem.detail;
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        switch (widget.widgetGo.name)
        {
            case "Label":
                mNameLabel = (widget as SUILableWidget).lable;
                break;
            case "reach":
                mReach = widget.widgetGo;
                break;
            case "font":
                mLevelSprite = widget.GetComponent<UISprite>();
                break;
            case "Click":
                UIEventListener.Get(widget.widgetGo).onClick = this.OnShowDesc;
                break;
            case "effect":
                mEffect = widget.widgetGo;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        mDataItem = content as ProtoShapeShifting.ShapeShiftingVerveDataItem;

        mNameLabel.text = mDataItem.name;

        int verveLevel = SoulManager.GetInstance().GetVerveLevel();

        // For example, with a current verve level of 3, rows for levels 1 to 3 show the reach
        // marker and rows from level 4 up hide it.
        mReach.SetActive(mDataItem.level <= verveLevel);

        SetLevelSprite(mDataItem.level);

    }

    /// <summary>
    /// Only levels 1 to 10 have sprites. Any other level leaves the sprite name from the previous
    /// content unchanged.
    /// </summary>
    private void SetLevelSprite(int level)
    {
        switch (level)
        {
            case 1:
                mLevelSprite.spriteName = "Z_ly";
                break;
            case 2:
                mLevelSprite.spriteName = "Z_sy";
                break;
            case 3:
                mLevelSprite.spriteName = "Z_fm";
                break;
            case 4:
                mLevelSprite.spriteName = "Z_jgg";
                break;
            case 5:
                mLevelSprite.spriteName = "Z_jl";
                break;
            case 6:
                mLevelSprite.spriteName = "Z_jp";
                break;
            case 7:
                mLevelSprite.spriteName = "Z_nd";
                break;
            case 8:
                mLevelSprite.spriteName = "Z_fx";
                break;
            case 9:
                mLevelSprite.spriteName = "Z_sp";
                break;
            case 10:
                mLevelSprite.spriteName = "Z_hw";
                break;
        }
    }

    private void OnShowDesc(GameObject go)
    {
        InvokeItemEvent((int)ItemEvent.Select);
    }

    public void ShowUpgradeEffect()
    {
        NGUITools.SetActive(mReach, false);
        if(mUpgradeEffect == null)
        {
            // The proxy is created once on the effect object and reused for later upgrades, and
            // OnRemove terminates it.
            mUpgradeEffect = new ParticleEffectProxy(mEffect);
        }
        mUpgradeEffect.SetAttachToPanel(true);
        mUpgradeEffect.SetScale(1);
        mUpgradeEffect.Play(26272.ToString(), false);
        // Cancelling first makes repeated calls restart the two-second timer instead of stacking
        // several OnEffectEnd calls.
        CancelInvoke("OnEffectEnd");
        Invoke("OnEffectEnd", 2);
    }

    private void OnEffectEnd()
    {
        NGUITools.SetActive(mReach, true);
        InvokeItemEvent((int)ItemEvent.Drag);
    }

    public override void OnRemove()
    {
        base.OnRemove();
        if(mUpgradeEffect != null)
        {
            mUpgradeEffect.Terminate();
            mUpgradeEffect = null;
        }
    }
}
