/*
 * Draws one item cell with frame quality, icon, amount, name, bind lock, level, effect, extra tip
 * and chip flag. Optional widgets that are absent from a prefab are skipped. SetContentImpl resets
 * the grey state, and SetGray dims the cell until it is bound again.
 */
using UnityEngine;

public class SimpleGoodsItem : ASUIItemBase
{
    private UISprite frame;
    private UIIcon icon;
    private UILabel num;
    private UILabel goodsName;
    private UISprite mLock;
    private GameObject mEffect;
    private UILabel mLevel;
    private UILabel mTip;
    private UISprite mChip;
    private ItemCell cell = new ItemCell();

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            // 边框背景
            case "frame":
                frame = widget.widgetGo.GetComponent<UISprite>();
                break;
            // 图标
            case "icon":
                icon = widget.widgetGo.GetComponent<UIIcon>();
                break;

            // 锁
            case "lock":
                mLock = widget.widgetGo.GetComponent<UISprite>();
                break;

            // 数量
            case "num":
                num = widget.widgetGo.GetComponent<UILabel>();
                break;

            // 名字
            case "name" :
            case "Name":
                goodsName = widget.widgetGo.GetComponent<UILabel>();
                // When SDKConnecterRoot.sIsSea is set, the name label is disabled; SetContentImpl
                // still writes its text.
                if (SDKConnecterRoot.sIsSea)
                {
                    goodsName.enabled = false;
                }
                break;

            case "LEVEL":
                mLevel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Effect":
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;

            case "Tip":
                mTip = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Null content leaves the previous cell and its display unchanged.
        if (content == null)
        {
            return;
        }
        this.cell = content as ItemCell;
        this.gameObject.SetActive(true);

        CommonTools.SetQuality(this.frame, this.cell.data.qualityType);
        // Grey is cleared on every bind so that a cell dimmed by SetGray shows normally when
        // reused.
        this.frame.GraySprite(false);
        this.icon.IconID = this.cell.data.imageId;
        this.icon.UISprite.GraySprite(false);
        this.num.text = CommonTools.GetChineseAmount(this.cell.count);

        if (goodsName != null)
        {
            this.goodsName.text = this.cell.data.name;
        }

        if (mLock != null)
        {
            NGUITools.SetActive(mLock.gameObject, cell.data.bindType != 0);
        }

        CommonTools.SetGoodsLevel(mLevel, cell);

        if (mEffect != null)
        {
            CommonTools.SetGoodsEffect(mEffect, cell.data.effectId);
        }

        // The tip is hidden first and then shown only when extraInfo is non-empty, so a reused
        // cell never keeps an old tip.
        if (mTip != null)
        {
            mTip.gameObject.SetActive(false);
        }

        if (mTip != null && !string.IsNullOrEmpty(cell.extraInfo))
        {
            mTip.text = cell.extraInfo;
            mTip.gameObject.SetActive(true);
        }

        CommonTools.SetChipFlag(mChip, cell);
    }

    public void OnShowTips()
    {
        // The tips source depends on whether that module and UI are open. The item passed comes
        // from GetData, not the cell field.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineTengXun.MODULE_ID, XBModuleDefine.DefineTengXun.UI_TASK))
        {
            TipsUtils.OpenTips(TipsSource.AllNone, this.GetData() as ItemCell);
        }
        else
        {
            TipsUtils.OpenTips(TipsSource.Instance, this.GetData() as ItemCell);
        }
    }

    /// <summary>
    /// Dims the icon and frame and hides the effect; the next SetContentImpl restores the grey
    /// state but not the effect, which CommonTools.SetGoodsEffect handles.
    /// </summary>
    public void SetGray()
    {
        this.icon.UISprite.GraySprite(true);
        this.frame.GraySprite(true);
        if (mEffect != null)
        {
            mEffect.SetActive(false);
        }
    }
}
