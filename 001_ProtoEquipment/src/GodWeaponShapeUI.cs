/*
 * Shows the god weapon shapes as a selectable list beside a rotatable 3D preview of the role
 * holding the selected shape, with controls to activate or wear it. On start it hides the preview
 * and state panels and sends request 1437. The panel is filled by Init, which the module calls on
 * operation 16 and which reads the shape list and current shape from GodWeaponManager. Clicking an
 * item, or a reply to activate (1434) or wear (1435), redraws only the parts that change.
 * mCurrentWeapon is the shared selection that every refresh and request reads, and the preview
 * model is built once and released in OnStop.
 */
using System.Collections.Generic;
using ProtoGoodsCommon;
using ProtoGodWeapon;
using UnityEngine;
using Albenor.Commons.Network;

public class GodWeaponShapeUI : ASteinUIBase
{
	private List<GodWeaponShapeItem> mGodWeaponItems;

	private UILabel mNameLabel;

	private UITexture mModelTex;

	private GameObject mNoActive;

	private GameObject mNoEquip;

	private UILabel mNoActiveDescLabel;

	private UILabel mNoEquipmentDescLabel;

	private UILabel mTryTimeOutLabel;

	private CommonConsumeHelper mCommonConsume;

	private SUIButtonWidget mActiveBtn;

	private SUIButtonWidget mEquipmentBtn;

	private ContainerWidget mWeaponContainer;

	private UIRenderPreviewModel mModelPM;

	private GodWeaponShapeItem mCurrentWeapon;

	private UI3DCharacterRotate mCharacterRotate;

	public override string DefaultLayer
	{
		get
		{
			return "main";
		}
	}

	public override string Displayer
	{
		get
		{
			return "Main";
		}
	}

	public override int[] BackBgUI
	{
		get
		{
			return new int[]
			{
				94,
				0
			};
		}
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnStart(object param = null)
	{
		// Everything that depends on shape data stays hidden until Init has data to show, so the
		// screen is empty while the request is pending.
		mNoEquipmentDescLabel.gameObject.SetActive(false);
		mNoActive.SetActive(false);
		mNoEquip.SetActive(false);
		mModelTex.gameObject.SetActive(false);
		mNameLabel.gameObject.SetActive(false);
		SendShapeTime();
	}

	private void SendShapeTime()
	{
		// The request goes out with an empty message body; nothing on this screen is filled until
		// Init runs.
		C1437_GodWeaponShapePanelReqMessage destination = new C1437_GodWeaponShapePanelReqMessage();
		Notification message = GameServerHelper.GetInstance().GetMessage(1437);
		message.SetData(destination);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	public void Init()
	{
		mGodWeaponItems = GodWeaponManager.GetInstance().GodWeaponItems;
		// The selection starts at the shape currently on the god weapon, so the first render shows
		// the equipped shape.
		mCurrentWeapon = GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponShape;
		RefrehsPanel();
	}

	public override void OnStop(object param = null)
	{
		base.OnStop(param);
		RealeaseModel();
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		// Widgets are matched by GameObject name as each one is assembled, and a renamed object
		// leaves its field null for the refresh code that uses it.
		switch (widget.widgetGo.name)
		{
		case "shape_weaponname_label":
			mNameLabel = (widget as SUILableWidget).lable;
			break;
		case "shape_model":
			mModelTex = widget.widgetGo.GetComponent<UITexture>();
			break;
		case "shape_noactive":
			mNoActive = widget.widgetGo;
			break;
		case "shape_noequip":
			mNoEquip = widget.widgetGo;
			break;
		case "noactive_desc_label":
			mNoActiveDescLabel = (widget as SUILableWidget).lable;
			break;
		case "active_consume":
			// The consume helper is added to the widget's object here and set up once per
			// assembled screen, and RefreshShapeState later only toggles it and sets its cell.
			mCommonConsume = widget.widgetGo.AddComponent<CommonConsumeHelper>();
			mCommonConsume.Init(false, true);
			break;
		case "active_btn":
			mActiveBtn = (widget as SUIButtonWidget);
			break;
		case "noequip_desc_label":
			mNoEquipmentDescLabel = (widget as SUILableWidget).lable;
			break;
		case "TryTimeOut":
			mTryTimeOutLabel = (widget as SUILableWidget).lable;
			break;
		case "equip_btn":
			mEquipmentBtn = (widget as SUIButtonWidget);
			break;
		case "shapes_container":
			mWeaponContainer = (widget as ContainerWidget);
			break;
		case "charactor_rotate":
			mCharacterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
			break;
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		// Clears placeholder items, then sets a prefab that has a GodWeaponShowItem component
		// ensured on it, the type OnWeaponItemClick casts every item to.
		mWeaponContainer.container.Clear();
		GameObject prefab = base.Module.LoadGameObject("GodWeaponShapeItem");
		GodWeaponShowItem prefab2 = SteinGeneralUtils.EnsureComponent<GodWeaponShowItem>(prefab);
		mWeaponContainer.SetPrefab(prefab2);
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		// The click handler is attached on open and removed in OnCloseComplete, so reopening the
		// screen does not attach it twice.
		mWeaponContainer.container.OnItemEvent += OnWeaponItemClick;
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		mWeaponContainer.container.OnItemEvent -= OnWeaponItemClick;
	}

	private void OnWeaponItemClick(int eventOp, ASUIItemBase item)
	{
		// Clears the mark on every item before marking the clicked one, so one item stays
		// selected; the list is not rebuilt, only the model and state.
		int i = 0;
		for (int count = mWeaponContainer.container.Count; i < count; i++)
		{
			(mWeaponContainer.container.itemList[i] as GodWeaponShowItem).SetSelect(false);
		}
		(item as GodWeaponShowItem).SetSelect(true);
		mCurrentWeapon = (item as GodWeaponShowItem).Data;
		RefreshModel();
		RefreshShapeState();
	}

	private void RefrehsPanel()
	{
		RefreshModel();
		RefreshShapeState();
		RefreshShapeList();
	}

	private void RefreshModel()
	{
		SpriteProtoData proto = SpriteProtoData.CreateRoleProtoDataWithWeapon(mCurrentWeapon.shapeItem);
		// The first call builds the render-texture preview and sets up its camera and rotation
		// target; later calls only swap body parts on the existing model.
		if (mModelPM == null)
		{
			mModelPM = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(proto);
			mModelPM.Enable();
			mModelTex.mainTexture = mModelPM.texture;
			RenderTextureUnit renderTextureUnit = RenderTextureMngr.Instance().Get(mModelPM.Name);
			// The model is moved 0.6 down and 40.5 back and turned 178 degrees about Y; the
			// perspective camera with a 15 degree view then aims 1.1 above the model's origin.
			mModelPM.model.transform.position -= new Vector3(0f, 0.6f, 40.5f);
			mModelPM.model.transform.localEulerAngles = new Vector3(2f, 178f, 0f);
			renderTextureUnit.camera.orthographic = false;
			renderTextureUnit.camera.fieldOfView = 15f;
			renderTextureUnit.camera.transform.LookAt(mModelPM.model.transform.position + Vector3.up * 1.1f);
			mCharacterRotate.target = mModelPM.model.transform;
			mCharacterRotate.SetPerspectiveRotate();
		}
		else
		{
			mModelPM.model.ChangeView(proto.bodypartDic);
		}
		mModelTex.gameObject.SetActive(true);
	}

	private void RefreshShapeState()
	{
		// Chooses one of three states: the shape whose ID matches the god weapon's current ID
		// hides both prompts, an active shape shows the not-equipped prompt, and any other shape
		// shows the not-active prompt with an unlock text or an activation cost.
		mNameLabel.text = CommonTools.GetColorByQuality(mCurrentWeapon.quality) + mCurrentWeapon.godweaponName;
		mNameLabel.gameObject.SetActive(true);
		if (mCurrentWeapon.godWeaponId == GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponID)
		{
			mNoActive.SetActive(false);
			mNoEquip.SetActive(false);
		}
		else if (mCurrentWeapon.active)
		{
			mNoEquip.SetActive(true);
			mNoActive.SetActive(false);
		}
		else
		{
			mNoEquip.SetActive(false);
			mNoActive.SetActive(true);
			if (!string.IsNullOrEmpty(mCurrentWeapon.unLockDetail))
			{
				mCommonConsume.gameObject.SetActive(false);
				// With an unlock condition, the cost and activate button are hidden, the text
				// appends the current stage level through format string 1000818, and the method
				// returns early.
				mNoActiveDescLabel.text = CommonTools.General_Black + mCurrentWeapon.unLockDetail + string.Format(ManualLangCommon.GetString(1000818, false), GodWeaponManager.GetInstance().CurrentGodWeapon.StageLevel);
				mNoActiveDescLabel.gameObject.SetActive(true);
				mActiveBtn.widgetGo.SetActive(false);
				return;
			}
			mNoActiveDescLabel.gameObject.SetActive(false);
			mCommonConsume.gameObject.SetActive(true);
			mActiveBtn.widgetGo.SetActive(true);
			TokenAndGoodsLiteItem tokenAndGoodsItem = GodWeaponManager.GetInstance().GetGodWeaponItemByID(mCurrentWeapon.godWeaponId).tokenAndGoodsItem;
			if (tokenAndGoodsItem != null)
			{
				ItemCell itemCell = CommonTools.GetItemCell(GodWeaponManager.GetInstance().GetGodWeaponItemByID(mCurrentWeapon.godWeaponId).tokenAndGoodsItem)[0];
				int itemNumByGoodsIdAndType = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mCurrentWeapon.tokenAndGoodsItem.goodses[0].goodsId, false, false);
				// When the player owns fewer of the first required goods than needed, the first
				// try goods held in full replaces the shown cost; for example, needing 5 with 3
				// owned, a try goods needing 1 with 1 owned takes the cell, and with none
				// qualifying the normal cost stays.
				if (itemNumByGoodsIdAndType < mCurrentWeapon.tokenAndGoodsItem.goodses[0].number && mCurrentWeapon.tryGoodsItem != null && mCurrentWeapon.tryGoodsItem.Count > 0)
				{
					for (int i = 0; i < mCurrentWeapon.tryGoodsItem.Count; i++)
					{
						int itemNumByGoodsIdAndType2 = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mCurrentWeapon.tryGoodsItem[i].goodsId, false, false);
						if (itemNumByGoodsIdAndType2 >= mCurrentWeapon.tryGoodsItem[i].number)
						{
							itemCell = CommonTools.GetItemCellForLite(mCurrentWeapon.tryGoodsItem[i]);
							break;
						}
					}
				}
				mCommonConsume.SetItemCell(itemCell);
			}
			else
			{
				// With no activation goods, the cost display is hidden while the activate button
				// stays visible.
				mCommonConsume.gameObject.SetActive(false);
			}
		}
	}

	private void RefreshShapeList()
	{
		// The list is rebuilt from the manager's current items on every call, so states changed by
		// activate or wear show up.
		mWeaponContainer.container.Clear();
		mWeaponContainer.SetContents(GodWeaponManager.GetInstance().GodWeaponItems.ToArray(), -1);
		mWeaponContainer.container.Reposition();
	}

	private void RealeaseModel()
	{
		// Nulling the field after removal lets the next RefreshModel build a fresh preview when
		// the screen opens again.
		if (mModelPM != null)
		{
			UIRenderTextureMngr.Instance().RemoveUnit(mModelPM);
			mModelPM = null;
		}
	}

	public void OnActive()
	{
		C1434_GodWeaponShapeActiveReqMessage c1434_GodWeaponShapeActiveReqMessage = new C1434_GodWeaponShapeActiveReqMessage();
		c1434_GodWeaponShapeActiveReqMessage.godWeaponId = mCurrentWeapon.godWeaponId;
		// goodsId stays 0 when the shape has no activation goods.
		c1434_GodWeaponShapeActiveReqMessage.goodsId = 0;
		TokenAndGoodsLiteItem tokenAndGoodsItem = mCurrentWeapon.tokenAndGoodsItem;
		if (tokenAndGoodsItem != null)
		{
			// Follows the same choice as RefreshShapeState, the first required goods or else the
			// first try goods held in full, so the request names the goods shown as the cost.
			c1434_GodWeaponShapeActiveReqMessage.goodsId = mCurrentWeapon.tokenAndGoodsItem.goodses[0].goodsId;
			int itemNumByGoodsIdAndType = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mCurrentWeapon.tokenAndGoodsItem.goodses[0].goodsId, false, false);
			if (itemNumByGoodsIdAndType < mCurrentWeapon.tokenAndGoodsItem.goodses[0].number && mCurrentWeapon.tryGoodsItem != null && mCurrentWeapon.tryGoodsItem.Count > 0)
			{
				for (int i = 0; i < mCurrentWeapon.tryGoodsItem.Count; i++)
				{
					int itemNumByGoodsIdAndType2 = RoleCharacter.GetInstance().RolePlayer.GetItemNumByGoodsIdAndType(mCurrentWeapon.tryGoodsItem[i].goodsId, false, false);
					if (itemNumByGoodsIdAndType2 >= mCurrentWeapon.tryGoodsItem[i].number)
					{
						c1434_GodWeaponShapeActiveReqMessage.goodsId = mCurrentWeapon.tryGoodsItem[i].goodsId;
						break;
					}
				}
			}
		}
		Notification message = GameServerHelper.GetInstance().GetMessage(1434);
		message.SetData(c1434_GodWeaponShapeActiveReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	public void OnWear()
	{
		C1435_GodWeaponShapeWearReqMessage c1435_GodWeaponShapeWearReqMessage = new C1435_GodWeaponShapeWearReqMessage();
		// Only the selected shape's ID is sent; the module routes the reply to Wear.
		c1435_GodWeaponShapeWearReqMessage.godWeaponId = mCurrentWeapon.godWeaponId;
		Notification message = GameServerHelper.GetInstance().GetMessage(1435);
		message.SetData(c1435_GodWeaponShapeWearReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	public void Active(C1434_GodWeaponShapeActiveRespMessage msg)
	{
		// Both replies redraw the list and state from the manager without reading the message, and
		// leave the model as it is.
		RefreshShapeList();
		RefreshShapeState();
	}

	public void Wear(C1435_GodWeaponShapeWearRespMessage msg)
	{
		RefreshShapeList();
		RefreshShapeState();
	}
}
