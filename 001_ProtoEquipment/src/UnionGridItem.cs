/*
 * Shows one item in a guild grid cell: icon, name, quality frame, bind marker, level, effect and
 * chip flag, with item tips opened on click. Widgets are bound by GameObject name during assembly,
 * and SetContentImpl fills them from an ItemCell through CommonTools helpers.
 */
using UnityEngine;
using System;



public class UnionGridItem : ASUIItemBase 
{
	private UIIcon icon;
	private UISprite qualitySpt;
	private GameObject bindObj;
    private UILabel itemname;
    private UILabel mLevel;
    private GameObject mEffect;
    private UISprite chip; 

    public UnionGridItem() { }

    /// <summary>
    /// A child whose name matches none of these cases is skipped, leaving its field null.
    /// </summary>
    public override void OnPostWidgetAssemble(WidgetBase widget)
	{
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "icon":
                icon = widget.widgetGo.transform.GetComponent<UIIcon>();
                break;
            case "bind_sprite":
                bindObj = widget.widgetGo;
                break;
            case "quality_frame":
                qualitySpt = (widget as SUISpriteWidget).sprite;
                break;
            case "itemName":
                itemname = (widget as SUILableWidget).lable;
                break;
            case "LEVEL":
                mLevel = (widget as SUILableWidget).lable;
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            case "Chip":
                chip = (widget as SUISpriteWidget).sprite;
                break;
        }
    }

	/// <summary>
	/// Null content only logs and returns; otherwise content is expected to be an ItemCell.
	/// </summary>
	public override void SetContentImpl(object content)
	{
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }

        ItemCell item = content as ItemCell;
        // The bind marker is visible for any nonzero bindType and hidden when it is 0.
        bindObj.SetActive(item.data.bindType != 0);
        icon.IconID = item.data.imageId;
        itemname.text = item.data.name;
        CommonTools.SetQuality(qualitySpt, item.data.qualityType);
        CommonTools.SetGoodsLevel(mLevel, item);
        CommonTools.SetGoodsEffect(mEffect, item.data.effectId);
        CommonTools.SetChipFlag(chip, item);
    }

	/// <summary>
	/// Reads the item from the base class's _itemData; an index of -1 opens no tips.
	/// </summary>
	public void TipsOnClick()
	{
		ItemCell item = _itemData as ItemCell;
		if(item.index != -1)
		{
            TipsUtils.OpenTips(TipsSource.Instance, item);
		}
	}
}
