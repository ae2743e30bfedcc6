/*
 * Shows one item cell as a goods slot (icon, count, bind mark, quality frame, level, effect and
 * chip flag) and opens item tips when clicked. OnPostWidgetAssemble caches child widgets by
 * GameObject name, and SetContentImpl needs that cache filled first. The focus object also works
 * as a highlight: StartFlash toggles it every 0.4 seconds through Flash, which reschedules itself
 * until StopFlash clears the flag.
 */
using UnityEngine;

public class LimitActivityGoods : ASUIItemBase
{
    private UILabel numLabel;
    private UISprite qualityFrame;
    private UIIcon icon;
    private UISprite bind;
    public UIButton mClick;
    private UILabel levelLabel;
    private GameObject mEffect;
    public GameObject mFocus;
    private UISprite mChip;
    private ItemCell mCell;
    private bool mIsFlash = false;

    /// <summary>
    /// Names must match exactly, including the mixed-case "Chip"; a widget that matches no case is
    /// not cached.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "QUALITY":
                qualityFrame = (widget as SUISpriteWidget).sprite;
                break;
            case "ICON":
                icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "BIND":
                bind = (widget as SUISpriteWidget).sprite;
                break;
            case "COUNT":
                numLabel = (widget as SUILableWidget).lable;
                break;
            case "LEVEL":
                levelLabel = (widget as SUILableWidget).lable;
                break;
            case "CLICK":
                mClick = (widget as SUIButtonWidget).button;
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            case "FOCUS":
                mFocus = widget.widgetGo;
                break;
            case "Chip":
                mChip = (widget as SUISpriteWidget).sprite;
                break;

        }
    }

    public override void SetContentImpl(object content)
    {
        // Resetting the flag means a pending Invoke of Flash for an earlier cell hides focus and
        // stops on its next tick instead of going on.
        mIsFlash = false;
        mCell = content as ItemCell;
        this.gameObject.SetActive(true);

        mFocus.SetActive(false);
        NGUITools.SetActive(icon.gameObject, true);
        icon.IconID = mCell.data.imageId;
        NGUITools.SetActive(numLabel.gameObject, true);
        numLabel.text = CommonTools.GetChineseAmount(mCell.count);
        NGUITools.SetActive(bind.gameObject, mCell.data.bindType == 1);
        NGUITools.SetActive(qualityFrame.gameObject, true);
        CommonTools.SetQuality(qualityFrame, mCell.data.qualityType);
        CommonTools.SetGoodsLevel(levelLabel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);
    }

    void Start()
    {
        // Two id values get fixed local positions; every other id keeps its assembled position.
        if (id == 10)
            transform.localPosition = new Vector3(138f, -173f, 0f);
        if (id == 11)
            transform.localPosition = new Vector3(252f, -173f, 0f);
    }

    private void Stare()
    {

    }

    public void OnClickGoods()
    {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }

    public void SetFocus(bool b)
    {
        mFocus.SetActive(b);
    }


    public void Flash()
    {
        // Once the flag is cleared, Flash hides focus and does not reschedule, which ends the
        // loop.
        if (!mIsFlash)
        {
            SetFocus(false);
            return;
        }
        bool b = mFocus.activeSelf;
        SetFocus(!b);
        // Invoke by name calls this same method again, so focus alternates: shown at 0s, hidden at
        // 0.4s, shown at 0.8s.
        Invoke("Flash", 0.4f);
    }

    public void StartFlash()
    {
        // The guard stops a second call from starting a parallel Invoke chain, which would double
        // the toggle rate.
        if (mIsFlash)
        {
            return;
        }
        mIsFlash = true;
        Flash();
    }

    public void StopFlash()
    {
        mIsFlash = false;
        SetFocus(false);
    }

}
