/*
 * Shows one worn-equipment slot. Widgets are captured by name during assembly. SetContentImpl
 * binds an EquipmentCell and subscribes to its change event, and UpdateData redraws the icon,
 * quality frame, star light effect and labels from it. OnGridClick and Update share a 0.2 second
 * window to tell single clicks, which raise item event 0, from double clicks, which send a server
 * request. Slot 11 shows the active wing's shape instead while a wing id is set.
 */
using Albenor.Commons.Network;
using UnityEngine;

public class EquipmentGridItem : ASUIItemBase
{
	private UISprite qualityFrame;

	private UIIcon icon;

	private GameObject effObj;

	private GameObject light;

	private UILabel equipNameLbl;

	private UIButton clickBtn;

	private UILabel precisionLbl;

	private ParticleEffectProxy mLightEffect;

	private UILabel mStrengthLbl;

	public int mType;

	private EquipmentCell goodsData;

	/// <summary>
	/// True while a first click waits to be resolved as single or double; OnGridClick sets it, and
	/// Update or a second click clears it.
	/// </summary>
	private bool needUpdate;

	private float currentTouchTime;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "QUALITY":
			qualityFrame = (widget as SUISpriteWidget).sprite;
			break;
		case "ICON":
			icon = (widget as SUISpriteWidget).sprite.GetComponent<UIIcon>();
			break;
		case "EFFECT":
			effObj = widget.widgetGo;
			break;
		case "NAME":
			equipNameLbl = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "LIGHT":
			light = widget.widgetGo;
			break;
		case "CLICK":
			clickBtn = widget.widgetGo.GetComponent<UIButton>();
			break;
		case "COUNT":
			precisionLbl = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "STRENGTH":
			mStrengthLbl = widget.widgetGo.GetComponent<UILabel>();
			break;
		}
	}

	public override void SetContentImpl(object content)
	{
		if (content == null)
		{
			return;
		}
		// The wing slot returns before storing content or subscribing, so no cell events reach
		// this item while a wing is shown.
		if (id == 11 && WingManager.GetInst().mCurID != 0)
		{
			ProtoMount.MountShapeItem shape = WingManager.GetInst().GetShape(WingManager.GetInst().mCurID);
			icon.IconID = shape.iconId;
			CommonTools.SetQuality(qualityFrame, shape.quality);
			equipNameLbl.text = string.Empty;
			return;
		}
		_itemData = content;
		// Unsubscribing from the previous cell stops a reused item from redrawing for a cell it no
		// longer shows.
		if (goodsData != null)
		{
			goodsData.OnItemChangeEvt -= HandleOnItemChangeEvt;
		}
		goodsData = content as EquipmentCell;
		if (!(goodsData == null))
		{
			goodsData.OnItemChangeEvt += HandleOnItemChangeEvt;
			UpdateData(goodsData);
		}
	}

	public override void ClearContent()
	{
		base.ClearContent();
		if (goodsData != null)
		{
			goodsData.OnItemChangeEvt -= HandleOnItemChangeEvt;
		}
	}

	private void HandleOnItemChangeEvt(ItemCellUpdateType type, ItemCell cell)
	{
		switch (type)
		{
		// These three update types replace the bound cell with the sender and redraw; other types
		// are ignored.
		case ItemCellUpdateType.Data:
		case ItemCellUpdateType.Count:
		case ItemCellUpdateType.Name:
			goodsData = cell as EquipmentCell;
			UpdateData(goodsData);
			break;
		}
	}

	private void UpdateData(EquipmentCell goodsData)
	{
		if (goodsData == null)
		{
			return;
		}
		// An empty slot hides every visual and shows the slot's position name instead.
		if (goodsData.data == null || goodsData.count == 0)
		{
			ClearIcon();
			equipNameLbl.text = CommonTools.GetPosName(goodsData.index);
			return;
		}
		NGUITools.SetActive(icon.gameObject, true);
		NGUITools.SetActive(qualityFrame.gameObject, true);
		icon.IconID = goodsData.data.imageId;
		CommonTools.SetQuality(qualityFrame, goodsData.data.qualityType);
		equipNameLbl.text = string.Empty;
		EquipmentData equipmentData = goodsData.data as EquipmentData;
		int starEffectID = equipmentData.starEffectID;
		// A star effect id of zero or less hides the light object; a positive id is passed to the
		// particle proxy as a string, e.g. 12 plays "12".
		if (starEffectID > 0)
		{
			light.SetActive(true);
			PlayLightEffect(starEffectID.ToString());
		}
		else
		{
			light.SetActive(false);
		}
		CommonTools.SetGoodsEffect(effObj, goodsData.data.effectId);
		// The precision and strength labels appear only for positive levels; a strength level of 5
		// shows as +5 after the color tag.
		if (equipmentData == null || equipmentData.precisionLevel <= 0)
		{
			precisionLbl.gameObject.SetActive(false);
		}
		else
		{
			precisionLbl.gameObject.SetActive(true);
			precisionLbl.text = "[00ff00]" + equipmentData.precisionLevel;
		}
		if (equipmentData == null || equipmentData.curStrengthLevel <= 0)
		{
			mStrengthLbl.gameObject.SetActive(false);
		}
		else
		{
			mStrengthLbl.gameObject.SetActive(true);
			mStrengthLbl.text = "[00ff00]+" + equipmentData.curStrengthLevel;
		}
	}

	private void ClearIcon()
	{
		NGUITools.SetActive(icon.gameObject, false);
		NGUITools.SetActive(qualityFrame.gameObject, false);
		NGUITools.SetActive(effObj, false);
		precisionLbl.gameObject.SetActive(false);
		mStrengthLbl.gameObject.SetActive(false);
		light.SetActive(false);
	}

	public void HideLight()
	{
		light.SetActive(false);
	}

	/// <summary>
	/// The first click records the time; a second click that arrives before Update fires the single
	/// click, within 0.2 seconds, counts as a double click.
	/// </summary>
	public void OnGridClick()
	{
		if (id == 11 && WingManager.GetInst().mCurID != 0)
		{
			GameRolePlayer rolePlayer = RoleCharacter.GetInstance().RolePlayer;
			ProtoMount.MountShapeItem shape = WingManager.GetInst().GetShape(WingManager.GetInst().mCurID);
			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTips.MODULE_ID, TipsModule.COMMON_WING_TIPS_UI, shape);
		}
		else if (needUpdate)
		{
			OnClickDouble();
			needUpdate = false;
		}
		else
		{
			needUpdate = true;
			currentTouchTime = RealTime.time;
		}
	}

	public void Update()
	{
		if (needUpdate && RealTime.time - currentTouchTime > 0.2f)
		{
			needUpdate = false;
			OnClickSingle();
		}
	}

	public void OnClickDouble()
	{
		// Sends message 501 with type 1 and the cell's instance id; GridItem sends the same
		// message with type 0 for bag items.
		if (!(goodsData == null) && goodsData.data != null && mType == 0)
		{
			ProtoGoods.C0501_GoodsDoffWearEquipReqMessage cO = new ProtoGoods.C0501_GoodsDoffWearEquipReqMessage();
			cO.type = 1;
			cO.goodsInstanceId = goodsData.instanceId;
			Notification message = GameServerHelper.GetInstance().GetMessage(501);
			message.SetData(cO);
			GameServerHelper.GetInstance().SendMessage(message);
		}
	}

	public void OnClickSingle()
	{
		if (!(goodsData == null))
		{
			InvokeItemEvent(0);
		}
	}

	public void PlayLightEffect(string effectID)
	{
		// The proxy is created once against the light object and reused for later effects.
		if (mLightEffect == null)
		{
			mLightEffect = new ParticleEffectProxy(light);
		}
		mLightEffect.SetScale(1f);
		mLightEffect.SetAttachToPanel(true);
		mLightEffect.Play(effectID, false);
	}
}
