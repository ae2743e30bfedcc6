/*
 * Shows one bag slot for any ItemCell and handles its clicks. SetContentImpl swaps the bound cell
 * and calls UpdateData, which redraws the icon, count or strength, bind mark, quality, effects,
 * usability mask, score arrow and decompose check, and subscribes to the cell's changes. Update
 * turns a pending click into a single click after 0.2 seconds and drives the cooldown mask for
 * consumables. The static sIsDecompose flag puts every slot in decompose mode, where a click
 * toggles the item in the open RoleBagUI's decompose set.
 */
using System.Collections.Generic;
using ProtoGoods;
using Albenor.Commons.Network;
using UnityEngine;

public class GridItem : ASUIItemBase
{
	private UILabel numLabel;

	private UISprite qualityFrame;

	private UISprite arrowUp;

	private UIIcon icon;

	private UISprite bind;

	private UISprite mChip;

	private UILabel levelLabel;

	/// <summary>
	/// Shared by all slots; it is read during redraws, when masking and on clicks.
	/// </summary>
	public static bool sIsDecompose;

	public UISprite MaskSprite;

	public UISprite check;

	public GameObject mEffect;

	public UIButton mClick;

	public ItemCell goodsData;

	private bool needUpdate;

	private float currentTouchTime;

	/// <summary>
	/// True while a consumable is cooling down; it blocks double clicks.
	/// </summary>
	private bool inCool;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "QUALITY":
			qualityFrame = (widget as SUISpriteWidget).sprite;
			break;
		case "ICON":
			icon = widget.widgetGo.GetComponent<UIIcon>();
			break;
		case "MASK":
			MaskSprite = (widget as SUISpriteWidget).sprite;
			break;
		case "ARROW":
			arrowUp = (widget as SUISpriteWidget).sprite;
			break;
		case "BIND":
			bind = (widget as SUISpriteWidget).sprite;
			break;
		case "CHECK":
			check = (widget as SUISpriteWidget).sprite;
			break;
		case "COUNT":
			numLabel = (widget as SUILableWidget).lable;
			break;
		case "CLICK":
			mClick = (widget as SUIButtonWidget).button;
			break;
		case "EFFECT":
			mEffect = widget.widgetGo;
			break;
		case "CHIP":
			mChip = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "LEVEL":
			levelLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		}
	}

	public override void SetContentImpl(object content)
	{
		if (content == null)
		{
			UnityEngine.Debug.Log("item data is null");
			return;
		}
		_itemData = content;
		// The old cell is unsubscribed here; UpdateData subscribes the new one only if it is
		// unlocked and not empty.
		if (goodsData != null)
		{
			goodsData.OnItemChangeEvt -= HandleOnItemNumChangeEvt;
		}
		goodsData = (content as ItemCell);
		NGUITools.SetActive(MaskSprite.gameObject, false);
		UpdateData();
	}

	public override void ClearContent()
	{
		base.ClearContent();
	}

	public override void OnRemove()
	{
		base.OnRemove();
		if (goodsData != null)
		{
			goodsData.OnItemChangeEvt -= HandleOnItemNumChangeEvt;
		}
	}

	private void UpdateData(bool isEvt = true)
	{
		if (goodsData == null)
		{
			return;
		}
		ClearIcon();
		// A locked slot shows only a fixed icon id and skips the event subscription.
		if (goodsData.isLock)
		{
			icon.gameObject.SetActive(true);
			icon.IconID = 199999;
			return;
		}
		if (goodsData.IsEmpty)
		{
			return;
		}
		// Removing before adding keeps at most one handler per cell when the same cell is redrawn;
		// data-change redraws pass false because the handler is already attached.
		if (isEvt)
		{
			goodsData.OnItemChangeEvt -= HandleOnItemNumChangeEvt;
			goodsData.OnItemChangeEvt += HandleOnItemNumChangeEvt;
		}
		icon.gameObject.SetActive(true);
		if (icon.IconID != goodsData.data.imageId)
		{
			icon.IconID = goodsData.data.imageId;
		}
		numLabel.gameObject.SetActive(true);
		// Equipment shows its strength level instead of a count, so level 3 gives +3 after a color
		// tag and level 0 gives nothing; other goods show the count unless it is exactly 1.
		if (goodsData.data.type == GoodsDataType.Equipment)
		{
			EquipmentData equipmentData = goodsData.data as EquipmentData;
			numLabel.text = ((equipmentData.curStrengthLevel >= 1) ? ("[00ff00]+" + equipmentData.curStrengthLevel) : string.Empty);
		}
		else
		{
			numLabel.text = ((goodsData.count != 1) ? goodsData.count.ToString() : string.Empty);
		}
		CommonTools.SetGoodsLevel(levelLabel, goodsData);
		bind.gameObject.SetActive(goodsData.data.bindType == 1);
		qualityFrame.gameObject.SetActive(true);
		CommonTools.SetQuality(qualityFrame, goodsData.data.qualityType);
		CommonTools.SetGoodsEffect(mEffect, goodsData.data.effectId);
		CommonTools.SetChipFlag(mChip, goodsData);
		if (goodsData.data.type == GoodsDataType.Equipment)
		{
			EquipmentData equipmentData2 = goodsData.data as EquipmentData;
			if (equipmentData2 != null)
			{
				ShowCannotUseOutfitForEquip(equipmentData2.level, equipmentData2.career, equipmentData2.baseScore);
			}
		}
		// In decompose mode the check mark shows whether this instance id is in the open bag UI's
		// decompose set.
		if (sIsDecompose && goodsData.data != null && goodsData.data.decompose)
		{
			mClick.enabled = true;
			RoleBagUI roleBagUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineRoleBag.MODULE_ID, 5) as RoleBagUI;
			if (roleBagUI.mDecomposeItems.ContainsKey(goodsData.instanceId))
			{
				NGUITools.SetActive(check.gameObject, true);
			}
			else
			{
				NGUITools.SetActive(check.gameObject, false);
			}
		}
	}

	public void ClearIcon()
	{
		mClick.enabled = true;
		NGUITools.SetActive(icon.gameObject, false);
		NGUITools.SetActive(qualityFrame.gameObject, false);
		NGUITools.SetActive(numLabel.gameObject, false);
		NGUITools.SetActive(levelLabel.gameObject, false);
		NGUITools.SetActive(bind.gameObject, false);
		NGUITools.SetActive(arrowUp.gameObject, false);
		NGUITools.SetActive(MaskSprite.gameObject, false);
		if (check != null)
		{
			NGUITools.SetActive(check.gameObject, false);
		}
		NGUITools.SetActive(mEffect, false);
		NGUITools.SetActive(mChip.gameObject, false);
	}

	/// <summary>
	/// A career of -1 is accepted for every career; any other career that differs from the player's
	/// masks the slot and hides the arrow.
	/// </summary>
	private void ShowCannotUseOutfitForEquip(int level, int career, int score)
	{
		GameRolePlayer rolePlayer = RoleCharacter.GetInstance().RolePlayer;
		if (career != -1 && career != rolePlayer.Career)
		{
			NGUITools.SetActive(MaskSprite.gameObject, true);
			NGUITools.SetActive(arrowUp.gameObject, false);
			return;
		}
		// A level above the player's masks the slot, except in decompose mode.
		bool flag = level <= rolePlayer.Level;
		NGUITools.SetActive(MaskSprite.gameObject, !flag && !sIsDecompose);
		if (career != -1 && career != rolePlayer.Career)
		{
			NGUITools.SetActive(arrowUp.gameObject, false);
			return;
		}
		// The arrow compares baseScore with the item worn in the same secondType slot. An empty
		// worn slot or a lower worn score shows the ty-jt-l sprite, a higher worn score shows
		// ty-jt-h, and equal scores hide the arrow. For example, worn 100 against this item's 120
		// gives ty-jt-l.
		EquipmentCell cellByType = rolePlayer.equipmentmanager.GetCellByType(goodsData.data.secondType);
		if (cellByType == null || cellByType.data == null)
		{
			NGUITools.SetActive(arrowUp.gameObject, true);
			arrowUp.spriteName = "ty-jt-l";
			return;
		}
		EquipmentData equipmentData = cellByType.data as EquipmentData;
		if (equipmentData.baseScore < score)
		{
			NGUITools.SetActive(arrowUp.gameObject, true);
			arrowUp.spriteName = "ty-jt-l";
		}
		else if (equipmentData.baseScore > score)
		{
			NGUITools.SetActive(arrowUp.gameObject, true);
			arrowUp.spriteName = "ty-jt-h";
		}
		else
		{
			NGUITools.SetActive(arrowUp.gameObject, false);
		}
	}

	private void ShowCannotUseOutfitForFashion(int level, int career, int score)
	{
		GameRolePlayer rolePlayer = RoleCharacter.GetInstance().RolePlayer;
		// Masks the slot when the career or the level rules it out, unless in decompose mode, and
		// always hides the arrow.
		bool active = career == rolePlayer.Career || career == -1;
		bool flag = level <= rolePlayer.Level;
		bool active2 = !active || !flag;
		NGUITools.SetActive(MaskSprite.gameObject, active2 && !sIsDecompose);
		NGUITools.SetActive(arrowUp.gameObject, false);
	}

	private void HandleOnItemNumChangeEvt(ItemCellUpdateType type, ItemCell cell)
	{
		switch (type)
		{
		case ItemCellUpdateType.Count:
			// Only a count above 1 is printed; a count of zero or less clears the slot and raises
			// item event 1.
			if (cell.count > 0)
			{
				numLabel.text = ((cell.count > 1) ? string.Empty + cell.count : string.Empty);
			}
			else
			{
				ClearIcon();
				InvokeItemEvent(1);
			}
			break;
		case ItemCellUpdateType.Data:
			UpdateData(isEvt: false);
			break;
		}
	}

	private void Update()
	{
		if (needUpdate && RealTime.time - currentTouchTime > 0.2f)
		{
			needUpdate = false;
			OnSingleClick();
		}
		// Goods that are not consumables never cool down, so the flag is reset and the mask is
		// left as UpdateData set it.
		if (goodsData == null || goodsData.data == null || goodsData.data.type != GoodsDataType.Consumable)
		{
			inCool = false;
			return;
		}
		ComsumableGoodsData comsumableGoodsData = goodsData.data as ComsumableGoodsData;
		if (comsumableGoodsData.leftTime > 0f && comsumableGoodsData.applyIntervalTime > 0)
		{
			if (!MaskSprite.isActiveAndEnabled)
			{
				NGUITools.SetActive(MaskSprite.gameObject, true);
			}
			// The mask fill is the remaining fraction of the cooldown; leftTime 3 with
			// applyIntervalTime 10 gives 0.3.
			MaskSprite.fillAmount = comsumableGoodsData.leftTime / comsumableGoodsData.applyIntervalTime;
			inCool = true;
		}
		else
		{
			if (MaskSprite.isActiveAndEnabled)
			{
				NGUITools.SetActive(MaskSprite.gameObject, false);
			}
			inCool = false;
		}
	}

	public void OnGridClick()
	{
		// A second click completes a double click only outside a cooldown; during one it restarts
		// the pending single click. Decompose mode skips single and double clicks and toggles the
		// selection directly.
		if (needUpdate && !inCool)
		{
			OnDoubleClick();
			needUpdate = false;
		}
		else if (sIsDecompose)
		{
			if (!goodsData.isLock && !goodsData.IsEmpty)
			{
				Decompose();
			}
		}
		else
		{
			needUpdate = true;
			currentTouchTime = RealTime.time;
		}
	}

	private void OnSingleClick()
	{
		InvokeItemEvent(0);
	}

	private void OnDoubleClick()
	{
		if (goodsData == null || goodsData.data == null)
		{
			return;
		}
		// While the warehouse UI is open, a double click is reported as item event 2 and sends
		// nothing; otherwise only equipment sends message 501 with type 0, and other goods do
		// nothing.
		if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineRoleBag.MODULE_ID, 10))
		{
			InvokeItemEvent(2);
			return;
		}
		GoodsDataType type = goodsData.data.type;
		if (type == GoodsDataType.Equipment)
		{
			C0501_GoodsDoffWearEquipReqMessage cO = new C0501_GoodsDoffWearEquipReqMessage();
			cO.type = 0;
			cO.goodsInstanceId = goodsData.instanceId;
			Notification message = GameServerHelper.GetInstance().GetMessage(501);
			message.SetData(cO);
			GameServerHelper.GetInstance().SendMessage(message);
		}
	}

	private void Decompose()
	{
		// Adding an item also shows the decompose confirm guide; removing it does not.
		RoleBagUI roleBagUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineRoleBag.MODULE_ID, 5) as RoleBagUI;
		if (roleBagUI.mDecomposeItems.ContainsKey(goodsData.instanceId))
		{
			NGUITools.SetActive(check.gameObject, false);
			roleBagUI.mDecomposeItems.Remove(goodsData.instanceId);
		}
		else
		{
			NGUITools.SetActive(check.gameObject, true);
			roleBagUI.mDecomposeItems.Add(goodsData.instanceId, goodsData);
			roleBagUI.ShowConfirmDecomGuide();
		}
	}
}
