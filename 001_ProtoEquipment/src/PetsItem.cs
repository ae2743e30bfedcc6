/*
 * Row in the pet main list for an ImmortalItem. It shows the icon, quality frame and effect, star
 * count, upgrade level, fight marker and a red-dot point. OnAdd subscribes Refresh to
 * PetsManager's battle event and OnRemove unsubscribes, so attached rows redraw when that event
 * fires. SetContentImpl enables the row, marks id 0 as selected, draws it, then runs the red-dot
 * check for the open PetsMainUI tab. Null content hides the click widget and disables the
 * collider, leaving an inert placeholder.
 */
using ProtoBuf;
using ProtoImmortal;
using ProtoProceed;
using UnityEngine;

public class PetsItem : ASUIItemBase
{
	public UIButton mBtn;

	private UIIcon mIcon;

	private GameObject mSelectObj;

	private GameObject mPoint;

	private UILabel mLevel;

	private GameObject mFight;

	private UISprite mQuality;

	private GameObject mEffect;

	private UILabel mstartnum;

	private GameObject m_Clik;

	public ImmortalItem pPets;

	private ImmortalBaseItem baseItem;

	public PetsItem()
	{
	}

	public override void OnAdd()
	{
		base.OnAdd();
		PetsManager.GetInst().OnImmortalBattleInvoke += new SteinSimpleDele(this.Refresh);
	}

	public void FellowSelectOnClick()
	{
		base.InvokeItemEvent(0);
	}

	/// <summary>
	/// Tab 0 checks upgrade materials and tab 2 checks washing materials. Any other tab leaves the
	/// point as it was. PetsMainUI must be open, because its toggleindex is read.
	/// </summary>
	public void OnGoodsAndTockenUpdateInvoke()
	{
		PetsMainUI opennedUi = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefinePets.MODULE_ID, 0) as PetsMainUI;
		if (opennedUi.toggleindex == 0)
		{
			this.OnMainRed();
		}
		else if (opennedUi.toggleindex == 2)
		{
			this.OnQualificationRed();
		}
	}

	/// <summary>
	/// Shows the point only when the player holds strictly more of the upgrade goods than the
	/// required count. Holding 5 with a cost of 5 keeps it hidden, and holding 6 shows it.
	/// </summary>
	public void OnMainRed()
	{
		this.mPoint.SetActive(false);
		if (this.pPets == null)
		{
			return;
		}
		if (this.pPets.upgradeItem != null)
		{
			ItemCell itemCellForLite = CommonTools.GetItemCellForLite(this.pPets.upgradeItem.goods);
			int itemNumByGoodsIdAndType = 0;
			int num = 1;
			itemNumByGoodsIdAndType = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(itemCellForLite.data.goodsId, false, false);
			num = itemCellForLite.count;
			if (itemNumByGoodsIdAndType > num)
			{
				this.mPoint.SetActive(true);
				return;
			}
		}
		this.mPoint.SetActive(false);
	}

	/// <summary>
	/// Applies the same strict-more test to washing goods. An immortal in state 1, the value that
	/// shows the fight marker, is skipped, so its point stays hidden from the first line.
	/// </summary>
	public void OnQualificationRed()
	{
		this.mPoint.SetActive(false);
		if (this.pPets == null)
		{
			return;
		}
		if (this.pPets.state != 1)
		{
			if (this.pPets.washingItem != null)
			{
				ItemCell itemCellForLite = CommonTools.GetItemCellForLite(this.pPets.washingItem.goods);
				int itemNumByGoodsIdAndType = 0;
				int num = 1;
				itemNumByGoodsIdAndType = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(itemCellForLite.data.goodsId, false, false);
				num = itemCellForLite.count;
				if (itemNumByGoodsIdAndType > num)
				{
					this.mPoint.SetActive(true);
					return;
				}
			}
			this.mPoint.SetActive(false);
		}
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
			case "Clik":
				this.m_Clik = widget.widgetGo;
				break;
			case "Point":
				this.mPoint = widget.widgetGo;
				// The point starts hidden until a red-dot check shows it.
				this.mPoint.SetActive(false);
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
			case "PetsItem(Clone)":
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
		// Removing a new delegate over the same method still unsubscribes the earlier one, because
		// delegates compare by target and method.
		PetsManager.GetInst().OnImmortalBattleInvoke -= new SteinSimpleDele(this.Refresh);
	}

	public override void SetContentImpl(object content)
	{
		if (content == null)
		{
			this.m_Clik.SetActive(false);
			// Disabling the collider stops the empty slot from taking clicks.
			this.mBtn.GetComponent<BoxCollider>().enabled = false;
			Debug.Log("item data is null");
			return;
		}
		this.mBtn.GetComponent<BoxCollider>().enabled = true;
		this._itemData = content;
		this.m_Clik.SetActive(true);
		this.pPets = this._itemData as ImmortalItem;
		this.mSelectObj.SetActive(this.id == 0);
		this.mBtn.GetComponent<UIToggle>().Set(this.id == 0);
		this.Refresh();
		this.OnGoodsAndTockenUpdateInvoke();
	}

	public void Refresh()
	{
		// Rows with no content or an id of 0 or less are skipped. This also covers the battle
		// event firing for an empty row.
		if (this.pPets == null || this.pPets.id <= 0)
		{
			return;
		}
		this.baseItem = PetsManager.GetInst().MImmotaleBaseDic[this.pPets.id];
		this.mIcon.IconID = this.baseItem.iconId;
		NGUITools.SetActive(this.mFight, this.pPets.state == 1);
		this.mstartnum.text = this.pPets.starItem.starLevel.ToString();
		CommonTools.SetQuality(this.mQuality, this.baseItem.quality);
		// An upgrade level of 0 leaves the level label blank.
		this.mLevel.text = (this.pPets.upgradeItem.upgradeLevel > 0 ? this.pPets.upgradeItem.upgradeLevel.ToString() : string.Empty);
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

	/// <summary>
	/// Forces this row to appear selected regardless of its id.
	/// </summary>
	public void SetOpen()
	{
		this.mSelectObj.SetActive(true);
		this.mBtn.GetComponent<UIToggle>().Set(true);
	}
}
