/*
 * Slot for adding an immortal. An empty slot shows the "add" widget, and a filled slot shows the
 * immortal's icon, quality frame, star count and a quality-based effect. Clicks on either widget
 * go to FellowSelectOnClick, which raises item event 0 for the owning container. SetContentImpl
 * looks up the base definition in PetsManager by id, then Refresh draws it.
 */
using ProtoBuf;
using ProtoImmortal;
using UnityEngine;

public class PetsAddItem : ASUIItemBase
{
	public UIButton mBtn;

	private UIIcon mIcon;

	private UISprite mQuality;

	private GameObject mEffect;

	private UILabel mstartnum;

	private GameObject good;

	private GameObject addgame;

	public ImmortalItem pFellow;

	public ImmortalBaseItem baseItem;

	public PetsAddItem()
	{
	}

	public override void OnAdd()
	{
		base.OnAdd();
	}

	public void FellowSelectOnClick(GameObject g)
	{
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
			case "Quality":
				this.mQuality = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "EFFECT":
				this.mEffect = widget.widgetGo;
				break;
			case "add":
				this.addgame = widget.widgetGo;
				UIEventListener.Get(this.addgame).onClick = new UIEventListener.VoidDelegate(this.FellowSelectOnClick);
				break;
			case "good":
				this.good = widget.widgetGo;
				UIEventListener.Get(this.good).onClick = new UIEventListener.VoidDelegate(this.FellowSelectOnClick);
				break;
			case "startnum":
				this.mstartnum = widget.widgetGo.GetComponent<UILabel>();
				break;
		}
	}

	public override void OnRemove()
	{
		base.OnRemove();
	}

	public void Refresh()
	{
		this.mIcon.IconID = this.baseItem.iconId;
		CommonTools.SetQuality(this.mQuality, this.baseItem.quality);
		// Qualities 4 to 7 each map to their own goods effect id and return early. Any other
		// quality falls through to the -1 call at the end.
		switch (this.baseItem.quality)
		{
			case 4:
			{
				CommonTools.SetGoodsEffect(this.mEffect, 23493);
				return;
			}
			case 5:
			{
				CommonTools.SetGoodsEffect(this.mEffect, 23492);
				return;
			}
			case 6:
			{
				CommonTools.SetGoodsEffect(this.mEffect, 23491);
				return;
			}
			case 7:
			{
				CommonTools.SetGoodsEffect(this.mEffect, 23494);
				return;
			}
		}
		CommonTools.SetGoodsEffect(this.mEffect, -1);
	}

	public override void SetContentImpl(object content)
	{
		// Null content marks an empty slot. pFellow is reset and only the add widget is shown, so
		// clicking still raises the item event.
		if (content == null)
		{
			this.pFellow = null;
			this.good.SetActive(false);
			this.addgame.SetActive(true);
			return;
		}
		this.good.SetActive(true);
		this.addgame.SetActive(false);
		this._itemData = content;
		this.pFellow = this._itemData as ImmortalItem;
		// Indexing the dictionary throws KeyNotFoundException if the immortal's id has no base
		// entry.
		this.baseItem = PetsManager.GetInst().MImmotaleBaseDic[this.pFellow.id];
		this.mstartnum.text = this.pFellow.starItem.starLevel.ToString();
		this.Refresh();
	}
}
