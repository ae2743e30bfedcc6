/*
 * Shows one item cell. OnPostWidgetAssemble binds child widgets by object name. SetContentImpl
 * then fills them from an ItemCell: name, icon, amount, bind mark, quality frame, level, effect
 * and chip flag. The cell stored there is also the one OnClickGoods passes to the tips popup.
 */
using UnityEngine;

public class PrestigeGoods : ASUIItemBase
{
    private UILabel nameLabel;

    private UILabel numLabel;

    private UISprite qualityFrame;

    private UIIcon icon;

    private UISprite bind;

    public UIButton mClick;

    private UILabel levelLabel;

    private GameObject mEffect;

    private UISprite mChip;

    private ItemCell mCell;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Children are matched by exact, case-sensitive GameObject name. "Chip" is mixed case
        // while the other names are upper case, and any name not listed here is ignored.
        string name = widget.widgetGo.name;
        switch (name)
        {
            case "NAME":
                nameLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "QUALITY":
                qualityFrame = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "ICON":
                icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "BIND":
                bind = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "COUNT":
                numLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "LEVEL":
                levelLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "CLICK":
                mClick = widget.widgetGo.GetComponent<UIButton>();
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            case "Chip":
                mChip = widget.widgetGo.GetComponent<UISprite>();
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // If the content is not an ItemCell, mCell becomes null and the next line throws
        // NullReferenceException.
        mCell = (content as ItemCell);
        // Turning the object off and then on makes Unity run OnDisable and OnEnable on its
        // components again before the widgets are refilled.
        base.gameObject.SetActive(false);
        base.gameObject.SetActive(true);
        nameLabel.text = mCell.data.name;
        NGUITools.SetActive(icon.gameObject, true);
        icon.IconID = mCell.data.imageId;
        NGUITools.SetActive(numLabel.gameObject, true);
        numLabel.text = CommonTools.GetChineseAmount(mCell.count);
        // The bind mark shows only when bindType equals 1; any other value hides it.
        NGUITools.SetActive(bind.gameObject, mCell.data.bindType == 1);
        NGUITools.SetActive(qualityFrame.gameObject, true);
        CommonTools.SetQuality(qualityFrame, mCell.data.qualityType);
        CommonTools.SetGoodsLevel(levelLabel, mCell);
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);
        CommonTools.SetChipFlag(mChip, mCell);
    }

    public void OnClickGoods()
    {
        // Passes the cell stored by the latest SetContentImpl; before any content is set, this is
        // null.
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }
}
