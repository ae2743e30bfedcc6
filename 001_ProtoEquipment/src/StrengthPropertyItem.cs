/*
 * Row that shows one strength property from StrengthPropertyItemData: its type, base value, added
 * value and total added value. Labels and the flag sprite are bound by child name. SetContentImpl
 * fills the labels, and ClearContent blanks every label and hides the up-flag sprite.
 */
using UnityEngine;

public class StrengthPropertyItem : ASUIItemBase
{
	private UILabel attType;

	private UILabel attValue;

	private UILabel attAddValue;

	private UILabel attTotalValue;

	private GameObject upFlagSprite;

	public StrengthPropertyItem()
	{
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "att_type":
				this.attType = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "att_value":
				this.attValue = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "att_type_value":
				this.attAddValue = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "att_total_value":
				this.attTotalValue = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "flag_sprite":
				this.upFlagSprite = widget.widgetGo;
				break;
		}
	}

	public override void SetContentImpl(object content)
	{
		if (content == null)
		{
			return;
		}
		StrengthPropertyItemData strengthPropertyItemData = content as StrengthPropertyItemData;
		this.attType.text = strengthPropertyItemData.type;
		this.attValue.text = strengthPropertyItemData.value;
		// Only the exact string "0" hides the bonus. Any other text gets a "+" prefix, so "15"
		// shows "+15".
		if (strengthPropertyItemData.upValue == "0")
		{
			this.attAddValue.text = string.Empty;
		}
		else
		{
			this.attAddValue.text = string.Format("+{0}", strengthPropertyItemData.upValue);
		}
		// Applies the same rule to the total: "0" blanks the label, and anything else is prefixed
		// with "+".
		if (strengthPropertyItemData.totalValue == "0")
		{
			this.attTotalValue.text = string.Empty;
		}
		else
		{
			this.attTotalValue.text = string.Concat("+", strengthPropertyItemData.totalValue);
		}
	}

	public override void ClearContent()
	{
		base.ClearContent();
		this.attType.text = string.Empty;
		this.attValue.text = string.Empty;
		this.attAddValue.text = string.Empty;
		this.attTotalValue.text = string.Empty;
		NGUITools.SetActive(this.upFlagSprite, false);
	}
}
