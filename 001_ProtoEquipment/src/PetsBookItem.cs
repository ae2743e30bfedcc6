/*
 * Entry in the pet catalogue list that shows an ImmortalBaseItem's icon and quality frame.
 * FellowSelectOnClick turns on this entry's UIToggle and raises item event 0. PetsBookUI handles
 * that event by showing the entry's details.
 */
using ProtoBuf;
using ProtoImmortal;
using UnityEngine;

public class PetsBookItem : ASUIItemBase
{
	public UIButton mBtn;

	private UIIcon mIcon;

	private GameObject mSelectObj;

	private UISprite mQuality;

	private GameObject mEffect;

	public ImmortalBaseItem pPets;

	public PetsBookItem()
	{
	}

	public override void OnAdd()
	{
		base.OnAdd();
	}

	public void FellowSelectOnClick()
	{
		base.gameObject.GetComponent<UIToggle>().Set(true);
		base.InvokeItemEvent(0);
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "icon":
				this.mIcon = widget.widgetGo.GetComponent<UIIcon>();
				break;
			case "selectObj":
				this.mSelectObj = widget.widgetGo;
				break;
			case "Quality":
				this.mQuality = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "EFFECT":
				this.mEffect = widget.widgetGo;
				break;
			case "PetsBookItem(Clone)":
				this.mBtn = widget.widgetGo.GetComponent<UIButton>();
				break;
		}
	}

	public override void OnRemove()
	{
		base.OnRemove();
	}

	public void Refresh()
	{
		this.mIcon.IconID = this.pPets.iconId;
		// Only the entry with id 0 starts toggled on, which makes the first entry the default
		// selection.
		base.gameObject.GetComponent<UIToggle>().Set(this.id == 0);
		CommonTools.SetQuality(this.mQuality, this.pPets.quality);
	}

	public override void SetContentImpl(object content)
	{
		if (content == null)
		{
			Debug.Log("item data is null");
			return;
		}
		this._itemData = content;
		this.pPets = this._itemData as ImmortalBaseItem;
		// Content of any other type leaves pPets null, and Refresh is skipped.
		if (this.pPets != null)
		{
			this.Refresh();
		}
	}
}
