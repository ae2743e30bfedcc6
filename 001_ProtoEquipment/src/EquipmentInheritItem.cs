/*
 * Fills one list row with an equipment item's details: name, level and career limits, icon,
 * quality frame, price, bind type, precision grid, score and property rows. OnPostWidgetAssemble
 * binds the widgets by name, and OnAdd prepares the property container's row prefab.
 * SetContentImpl then fills everything from an ItemCell and rebuilds and rescrolls the property
 * list.
 */
using System.Collections.Generic;
using UnityEngine;

public class EquipmentInheritItem : ASUIItemBase
{
	private UILabel outfitName;
	private UILabel outfitLevelLimit;
	private UILabel outfitCareerLimit;
	private UISprite outfitCareerLimit2;
	private UILabel outfitType;
	private UILabel outfitFightPower;
	private GameObject outfitPrecisionGrid;
	private UILabel outfitPrice;
	private UILabel outfitBindType;
	private UISprite frame;
	private UIIcon icon;
	private ContainerWidget propertyContainer;
	private UILabel outfitLevel;
	private GameObject outfitEffect;

	private UIScrollView scrollView;
	private ItemCell cell;
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "outfit_name":
				outfitName = (widget as SUILableWidget).lable;
				break;
			case "outfit_level_limit":
				outfitLevelLimit = (widget as SUILableWidget).lable;
				break;
			case "outfit_career_limit":
				outfitCareerLimit = (widget as SUILableWidget).lable;
				break;
			case "outfit_type":
				outfitType = (widget as SUILableWidget).lable;
				break;
			case "fight_power_text":
				outfitFightPower = (widget as SUILableWidget).lable;
				break;
			case "PrecisionGrid":
				outfitPrecisionGrid = widget.widgetGo;
				break;
			case "price_text":
				outfitPrice = (widget as SUILableWidget).lable;
				break;
			case "bind_text":
				outfitBindType = (widget as SUILableWidget).lable;
				break;
			case "outfit_level":
				outfitLevel = (widget as SUILableWidget).lable;
				break;
			case "outfit_frame":
				frame = (widget as SUISpriteWidget).sprite;
				break;
			case "outfit_icon":
				icon = (widget as SUISpriteWidget).sprite.GetComponent<UIIcon>();
				break;
			case "outfit_career_limit2":
				outfitCareerLimit2 = (widget as SUISpriteWidget).sprite;
				break;
			case "outfit_effect":
				outfitEffect = widget.widgetGo;
				break;
			case "property_container2":
				propertyContainer = widget as ContainerWidget;
				break;
		}
	}

	public override void OnAdd()
	{
		base.OnAdd();
		// The module ID is set before the prefab is loaded, so the property rows and OwnerModule
		// use the role-bag module.
		_moduleId = XBModuleDefine.DefineRoleBag.MODULE_ID;

        PropertyItem propertyItem = SteinGeneralUtils.EnsureComponent<PropertyItem>(OwnerModule.LoadGameObject("PROPERTY_ITEM"));
		propertyItem._moduleId = _moduleId;
		propertyContainer.SetPrefab(propertyItem);
		// The scroll view is found above the property container; SetContentImpl uses it to reset
		// scrolling.
		scrollView = propertyContainer.container.GetComponentInParent<UIScrollView>();
	}

	public override void SetContentImpl(object content)
	{
		// A null content leaves the row unchanged. Otherwise the data must be EquipmentData, since
		// its fields are read without a check.
		if (content == null)
		{
			return;
		}
		cell = content as ItemCell;
		GameRolePlayer rolePlayer = RoleCharacter.GetInstance().RolePlayer;
		ItemDataBase item = cell.data;
		outfitName.text = item.name;
		// The level limit turns red when the item's level exceeds the player's. For example, item
		// level 40 shown to a level 35 player is red.
		outfitLevelLimit.color = item.level > rolePlayer.Level ? Color.red : Color.white;
		outfitLevelLimit.text = string.Format(ManualLangCommon.GetString(200000), item.level);
		outfitType.text = CommonTools.GetPosName(item.secondType);
		icon.IconID = item.imageId;
		CommonTools.SetQuality(frame, item.qualityType);
		outfitPrice.text = item.sellPrice.ToString();
		outfitBindType.text = CommonTools.GetBindName(item.bindType);
		EquipmentData eqData = item as EquipmentData;
		CommonTools.SetEquipPrecisionGrid(outfitPrecisionGrid, eqData.precisionLevel);
		// A career of -1 is treated as usable by any career, so it stays white like a match.
		outfitCareerLimit.color = eqData.career == rolePlayer.Career || eqData.career == -1 ? Color.white : Color.red;
		outfitCareerLimit.text = CommonTools.GetCareerName(eqData.career);
        CommonTools.SetCareerIcon(outfitCareerLimit2, eqData.career);
        outfitFightPower.text = eqData.score.ToString();
		CommonTools.SetGoodsLevel(outfitLevel, cell);
		CommonTools.SetGoodsEffect(outfitEffect, cell.data.effectId);
		List<TipProperty> propertyList = TipsUtils.GetPropertys(eqData);
		// Clearing first makes an empty property list leave no stale rows from the previous item.
		propertyContainer.container.Clear();
		if (propertyList != null && propertyList.Count > 0)
		{
			propertyContainer.SetContents(propertyList.ToArray());
			propertyContainer.container.Reposition();
		}
		// Re-enabling and repositioning the table makes it lay out the new rows before scrolling.
		UITable table = propertyContainer.widgetGo.GetComponent<UITable>();
		table.enabled = true;
		table.Reposition();
		table.repositionNow = true;
		// Jumping the view to one end and back leaves it at the top after the content changed.
		scrollView.SetDragAmount(0, 1, false);
		scrollView.SetDragAmount(0, 0, false);
	}
}
