/*
 * Shows one goods cell from an ItemCell: quality frame, icon, amount, effect, chip flag and a
 * name. Clicking the CLICK widget opens tips for the data held by the base item.
 */
using UnityEngine;

public class FellowGoodsItem : ASUIItemBase
{
    private UIIcon goodsIcon;
    private UILabel count;
    private UISprite quality;
    private GameObject effect;
    private UISprite chip;
    private UILabel mName;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
        string widgetName = widget.widgetGo.name;
        switch (widgetName)
        {
            case "ICON":
                goodsIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "CLICK":
                UIEventListener.Get(widget.widgetGo).onClick = this.TipsBtnOnClick;
                break;
            case "QUALITY":
                quality = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "COUNT":
                count = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "EFFECT":
                effect = widget.widgetGo;
                break;
            case "Chip":
                chip = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
	}

    private void TipsBtnOnClick(GameObject go)
	{
		TipsUtils.OpenTips(TipsSource.Instance, base.GetData() as ItemCell);
	}

    public override void SetContentImpl(object content)
	{
        if (content == null)
        {
            // Null content leaves the previous display and active state as they were.
            return;
        }

        // The cell is activated on every fill, so a reused cell that was hidden shows again.
        base.gameObject.SetActive(true);
        ItemCell itemCell = content as ItemCell;

        CommonTools.SetQuality(this.quality, itemCell.data.qualityType);
        goodsIcon.IconID = itemCell.data.imageId;

        count.text = CommonTools.GetChineseAmount(itemCell.count);
        CommonTools.SetGoodsEffect(effect, itemCell.data.effectId);

        CommonTools.SetChipFlag(this.chip, itemCell);
        mName.text = itemCell.data.name;
        // The name is hidden on every fill. A caller that wants it must call ShowName afterwards,
        // because any later SetContentImpl hides it again.
        mName.gameObject.SetActive(false);
	}
    public void ShowName()
    {
        mName.gameObject.SetActive(true);
    }
}
