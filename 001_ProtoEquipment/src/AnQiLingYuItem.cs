/*
 * Shows one item slot. Empty content clears the labels, hides the icon and shows the add marker.
 * An ItemCell fills the icon, quality frame, level and effect. Widgets are captured by their
 * GameObject name as the item is assembled. A click on the Btn widget shows a message while the
 * function is not open, raises item event 0 for an empty slot, or opens tips for the held cell.
 */
using UnityEngine;

public class AnQiLingYuItem : ASUIItemBase
{
	private GameObject mBtn;

	private UISprite mQuality;

	private UIIcon mIcon;

	public UILabel mName;

	private GameObject mAdd;

	private GameObject mEffect;

	private UILabel mLevel;

	private ItemCell mCell;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		switch (name)
		{
		default:
			// Names that match no case land here, and only Btn is kept; it is the one widget that
			// gets a click handler.
			if (!(name == "Btn"))
			{
				return;
			}
			this.mBtn = widget.widgetGo;
			UIEventListener.Get(this.mBtn).onClick = new UIEventListener.VoidDelegate(this.OnClickViewOne);
			return;
		case "Quality":
			this.mQuality = widget.widgetGo.GetComponent<UISprite>();
			return;
		case "Icon":
			this.mIcon = widget.widgetGo.GetComponent<UIIcon>();
			return;
		case "Name":
			this.mName = widget.widgetGo.GetComponent<UILabel>();
			return;
		case "add":
			this.mAdd = widget.widgetGo;
			return;
		case "Level":
			this.mLevel = widget.widgetGo.GetComponent<UILabel>();
			return;
		case "Effect":
			this.mEffect = widget.widgetGo;
			return;
		}
	}

	public override void SetContentImpl(object content)
	{
		if (content == null)
		{
			this.mCell = null;
			this.mName.text = string.Empty;
			this.mIcon.gameObject.SetActive(false);
			this.mQuality.spriteName = string.Empty;
			this.mAdd.SetActive(true);
			this.mEffect.SetActive(false);
			this.mLevel.text = string.Empty;
		}
		else
		{
			this.mCell = (content as ItemCell);
			// The name label is left empty even when an item is shown.
			this.mName.text = string.Empty;
			this.mIcon.gameObject.SetActive(true);
			this.mIcon.IconID = this.mCell.data.imageId;
			CommonTools.SetQuality(this.mQuality, this.mCell.data.qualityType);
			CommonTools.SetGoodsLevel(this.mLevel, this.mCell);
			CommonTools.SetGoodsEffect(this.mEffect, this.mCell.data.effectId);
			this.mAdd.SetActive(false);
		}
	}

	public void OnClickViewOne(GameObject g)
	{
		// The function check comes first, so while it is not Open neither the empty-slot event nor
		// the tips can be reached.
		if (FunctionDataManager.GetInstance().GetFunState(FunctionDataManager.FAQI_LINGSHI) != EnumFunctionState.Open)
		{
			AlertHelper.Text(ManualLangCommon.GetString(95196, false), 3f);
		}
		else if (this.mCell == null)
		{
			base.InvokeItemEvent(0);
		}
		else
		{
			TipsUtils.OpenTips(TipsSource.None, this.mCell);
		}
	}
}
