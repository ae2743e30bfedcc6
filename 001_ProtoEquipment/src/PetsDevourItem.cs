/*
 * Row in a selectable list of ImmortalStarItem entries. It shows the immortal's icon, quality
 * frame and effect, star count, upgrade level and a fight marker. SetContentImpl looks up the base
 * definition in PetsManager by the wrapped item's id, then Refresh draws it. An entry whose
 * isSelect flag is set has its icon and quality sprite grayed. FellowSelectOnClick raises item
 * event 0 for the owning container.
 */
using ProtoBuf;
using ProtoImmortal;
using UnityEngine;

public class PetsDevourItem : ASUIItemBase
{
	public UIButton mBtn;

	private UIIcon mIcon;

	private GameObject mSelectObj;

	private UILabel mLevel;

	private GameObject mFight;

	private UISprite mQuality;

	private GameObject mEffect;

	private UILabel mstartnum;

	public ImmortalStarItem pPets;

	private ImmortalBaseItem baseItem;

	public PetsDevourItem()
	{
	}

	public override void OnAdd()
	{
		base.OnAdd();
	}

	public void FellowSelectOnClick()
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
			case "selectObj":
				this.mSelectObj = widget.widgetGo;
				break;
			case "Fight":
				this.mFight = widget.widgetGo;
				break;
			case "Level":
				this.mLevel = widget.widgetGo.GetComponent<UILabel>();
				break;
			case "Quality":
				this.mQuality = widget.widgetGo.GetComponent<UISprite>();
				break;
			case "EFFECT":
				this.mEffect = widget.widgetGo;
				break;
			case "PetsStarItem(Clone)":
				this.mBtn = widget.widgetGo.GetComponent<UIButton>();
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
		// isSelect grays both the icon sprite and the quality sprite.
		ColorUtils.GraySprite(this.mIcon.gameObject.GetComponent<UISprite>(), this.pPets.isSelect);
		ColorUtils.GraySprite(mQuality, this.pPets.isSelect);
		// The fight marker shows only when the item's state is 1.
		NGUITools.SetActive(this.mFight, this.pPets.item.state == 1);
		// Only the row with id 0 starts selected, for both the select marker and the toggle.
		this.mSelectObj.SetActive(this.id == 0);
		this.mstartnum.text = this.pPets.item.starItem.starLevel.ToString();
		this.mBtn.GetComponent<UIToggle>().Set(this.id == 0);
		CommonTools.SetQuality(this.mQuality, this.baseItem.quality);
		// An upgrade level of 0 or below leaves the label blank, and 3 shows "3".
		this.mLevel.text = (this.pPets.item.upgradeItem.upgradeLevel > 0 ? this.pPets.item.upgradeItem.upgradeLevel.ToString() : string.Empty);
		// Uses the same quality-to-effect mapping as the other pet rows. Qualities 4 to 7 get
		// distinct effects, and every other quality gets -1.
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
		if (content == null)
		{
			Debug.Log("item data is null");
			return;
		}
		this._itemData = content;
		this.pPets = this._itemData as ImmortalStarItem;
		// Throws KeyNotFoundException if the item's id has no base entry.
		this.baseItem = PetsManager.GetInst().MImmotaleBaseDic[this.pPets.item.id];
		this.Refresh();
	}
}
