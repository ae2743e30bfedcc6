/*
 * Shows one reward item as an icon cell and can blink a focus highlight over it.
 * OnPostWidgetAssemble binds child widgets by GameObject name, and SetContentImpl fills them from
 * a FlopGoodsItem. StartFlash and StopFlash drive a Flash loop that reschedules itself through
 * Invoke for as long as mIsFlash stays true.
 */
using ProtoCommon;
using ProtoMarket;
using UnityEngine;
public class LuckyFlopGoods : ASUIItemBase
{
    private UILabel numLabel;

    private UISprite qualityFrame;

    private UIIcon icon;

    private UISprite bind;

    public UIButton mClick;

    private UILabel levelLabel;

    private GameObject mEffect;

    private GameObject mFocus;

    private UISprite mChip;

    private ItemCell mCell;

    /// <summary>
    /// While true, each Flash call schedules the next one; clearing it ends the loop at the next
    /// scheduled call.
    /// </summary>
    private bool mIsFlash;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        string name = widget.widgetGo.name;
        // Names are matched case-sensitively, so "Chip" must keep its casing. Names not listed are
        // ignored, and a widget whose type differs from the cast leaves null and throws on member
        // access.
        switch (name)
        {
            case "QUALITY":
                this.qualityFrame = ((widget as SUISpriteWidget).sprite);
                break;
            case "ICON":
                this.icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "BIND":
                this.bind = ((widget as SUISpriteWidget).sprite);
                break;
            case "COUNT":
                this.numLabel = ((widget as SUILableWidget).lable);
                break;
            case "LEVEL":
                this.levelLabel = ((widget as SUILableWidget).lable);
                break;
            case "CLICK":
                this.mClick = ((widget as SUIButtonWidget).button);
                break;
            case "EFFECT":
                this.mEffect = widget.widgetGo;
                break;
            case "FOCUS":
                this.mFocus = widget.widgetGo;
                break;
            case "Chip":
                this.mChip = ((widget as SUISpriteWidget).sprite);
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Clearing the flag here means a blink loop left over from earlier content stops at its
        // next 0.4-second tick.
        this.mIsFlash = false;
        FlopGoodsItem flopGoodsItem = content as FlopGoodsItem;
        this.mCell = CommonTools.GetItemCellForLite(flopGoodsItem.liteItem);
        base.gameObject.SetActive(true);
        this.mFocus.SetActive(false);
        NGUITools.SetActive(this.icon.gameObject, true);
        this.icon.IconID = this.mCell.data.imageId;
        NGUITools.SetActive(this.numLabel.gameObject, true);
        this.numLabel.text = CommonTools.GetChineseAmount(this.mCell.count);
        // The bind mark is shown only when bindType is exactly 1.
        NGUITools.SetActive(this.bind.gameObject, this.mCell.data.bindType == 1);
        NGUITools.SetActive(this.qualityFrame.gameObject, true);
        CommonTools.SetQuality(this.qualityFrame, this.mCell.data.qualityType);
        CommonTools.SetGoodsLevel(this.levelLabel, this.mCell);
        CommonTools.SetGoodsEffect(this.mEffect, this.mCell.data.effectId);
        CommonTools.SetChipFlag(this.mChip, this.mCell);
    }

    private void Start()
    {
        // Only ids 10 and 11 are moved to these fixed local positions; every other id keeps its
        // layout position.
        if (this.id == 10)
        {
            base.transform.localPosition = new Vector3(138f, -173f, 0f);
        }
        if (this.id == 11)
        {
            base.transform.localPosition = new Vector3(252f, -173f, 0f);
        }
    }

    private void Stare()
    {
    }

    public void OnClickGoods()
    {
        TipsUtils.OpenTips(TipsSource.None, this.mCell);
    }

    public void SetFocus(bool b)
    {
        this.mFocus.SetActive(b);
    }

    /// <summary>
    /// Example: StartFlash at 0 s toggles the focus on, 0.4 s off, 0.8 s on. StopFlash at 1.0 s
    /// hides it, and the call pending at 1.2 s sees the cleared flag, sets the focus off and
    /// schedules nothing more.
    /// </summary>
    public void Flash()
    {
        if (!this.mIsFlash)
        {
            this.SetFocus(false);
            return;
        }
        bool activeSelf = this.mFocus.activeSelf;
        this.SetFocus(!activeSelf);
        base.Invoke("Flash", 0.4f);
    }

    public void StartFlash()
    {
        // This guard keeps a second Invoke chain from starting, which would toggle the focus twice
        // every 0.4 seconds.
        if (this.mIsFlash)
        {
            return;
        }
        this.mIsFlash = true;
        this.Flash();
    }

    public void StopFlash()
    {
        this.mIsFlash = false;
        this.SetFocus(false);
    }
}
