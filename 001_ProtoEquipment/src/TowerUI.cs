/*
 * Drives the tower climbing panel. OnStart stores the panel response, and OnOpenComplete uses it
 * to fill the gate list with TowerGate cells and the award list with TowerAwardGoods cells. It
 * also fills the layer, fight and reset texts and a rotatable 3D preview model drawn to a texture.
 * The sweep, start and reset buttons each send a request carrying the stored panel id.
 * OnCloseComplete releases the preview render unit, which RefreshFellow creates once and then
 * reuses.
 */
using System.Collections.Generic;
using Albenor.Commons.Network;
using UnityEngine;

public class TowerUI : ASteinUIBase
{
	private ContainerWidget mContain;

	private ContainerWidget mAwardContain;

	private UILabel mCurGate;

	private UILabel mRecommondFight;

	private UILabel mHighestGate;

	private UILabel mMyFight;

	private UISprite mResetPriceIcon;

	private UILabel mResetPrice;

	private UILabel mResetFree;

	private UILabel mResetFree2;

	private UILabel mnanme;

	private UIButton mSweepBtn;

	private UISprite mSweepBtnSpr;

	private UITexture mModelTexture;

	private UI3DCharacterRotate mCharacterRotate;

	private UIRenderPreviewModel mTxChar;

	private UILabel mModelName;

	private UILabel mModelDes;

	private CommonCurrencyHelper currencyHelper;

	public ProtoClimb.C0260_ClimbPanelRespMessage mMsg0260;

	private GameObject mDekaronBtn;

	private GameObject mShopBtn;

	private ParticleEffectProxy pEffect;

	private GameObject mTitle;

	private GameObject mTitle9;

	private GameObject mBG;

	private GameObject mBG9;

	/// <summary>
	/// Widgets are matched by GameObject name. The money and rotate widgets get a component added
	/// rather than fetched, so each assembly of those widgets adds another one.
	/// </summary>
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name;
		switch (name = widget.widgetGo.name)
		{
		case "Contain":
			mContain = widget as ContainerWidget;
			break;
		case "reward_container":
			mAwardContain = widget as ContainerWidget;
			break;
		case "Gate":
			mCurGate = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "RecommendFightnum":
			mRecommondFight = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "HighestGate":
			mHighestGate = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "money_component":
			currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
			break;
		case "Fight":
			mMyFight = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "icon_Sprite":
			mResetPriceIcon = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "tip_Label":
			mResetPrice = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "name":
			mnanme = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "ResetTime2":
			mResetFree2 = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "ResetTime":
			mResetFree = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "SweepBtn":
			mSweepBtn = widget.widgetGo.GetComponent<UIButton>();
			mSweepBtnSpr = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "CharactorTexture":
			mModelTexture = widget.widgetGo.GetComponent<UITexture>();
			break;
		case "CharactorRotate":
			mCharacterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
			break;
		case "FellowName":
			mModelName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "FellowDes":
			mModelDes = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "DekaronBtn":
			mDekaronBtn = widget.widgetGo;
			break;
		case "BTN_SHOP":
			mShopBtn = widget.widgetGo;
			// The effect proxy is created only once and reused if the shop widget is assembled
			// again; it is then attached to the panel and played.
			if (pEffect == null)
			{
				pEffect = new ParticleEffectProxy(widget.widgetGo);
			}
			pEffect.SetAttachToPanel(true);
			pEffect.Play(23436.ToString(), false);
			pEffect.SetActive(true);
			break;
		case "Title":
			mTitle = widget.widgetGo;
			break;
		case "Title9":
			mTitle9 = widget.widgetGo;
			break;
		case "BG":
			mBG = widget.widgetGo;
			break;
		case "BG9":
			mBG9 = widget.widgetGo;
			break;
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		// Each item prefab is loaded from the module and passed through EnsureComponent, so every
		// container cell carries a TowerGate or TowerAwardGoods script.
		TowerGate item = SteinGeneralUtils.EnsureComponent<TowerGate>(base.Module.LoadGameObject("TowerGate"));
		mContain.SetPrefab(item);
		TowerAwardGoods item2 = SteinGeneralUtils.EnsureComponent<TowerAwardGoods>(base.Module.LoadGameObject("RewardGoods"));
		mAwardContain.SetPrefab(item2);
	}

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

	public override void OnStart(object param)
	{
		// OnOpenComplete reads mMsg0260 with no null check, so param must be a C0260 panel
		// response.
		mMsg0260 = (param as ProtoClimb.C0260_ClimbPanelRespMessage);
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		if (currencyHelper != null)
		{
			currencyHelper.Init();
		}
		// The shop button is shown only for a positive shopId.
		mShopBtn.SetActive(mMsg0260.shopId > 0);
		RefreshGates(mMsg0260.rewardItems);
		RefreshInfo(mMsg0260.panelItem);
		RefreshFellow(mMsg0260.rightItem);
		// At most one guide runs here. Guide 2042 step 4 points at the start button. Otherwise
		// guide 2044 clears the name label and chains steps 4, 5 and 6 across the award list, the
		// gate list and the start button, with each step's callback registering the next.
		if (PlayerGuideManager.GetInstance().GuideIsOpen(2042, 4))
		{
			PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mDekaronBtn, OnClickStart, 2042, 4);
		}
		else if (PlayerGuideManager.GetInstance().GuideIsOpen(2044, 4))
		{
			mnanme.text = string.Empty;
			PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mAwardContain.widgetGo, delegate
			{
				PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mContain.widgetGo, delegate
				{
					PlayerGuideManager.GetInstance().NewPlayerGuideEvent(mDekaronBtn, OnClickStart, 2044, 6);
				}, 2044, 5);
			}, 2044, 4);
		}
	}

	public override void OnStop(object param)
	{
		// Only the award container is emptied here; the gate cells stay until the next
		// RefreshGates.
		mAwardContain.container.Clear();
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		// The field is nulled after removal so that the next RefreshFellow builds a new render
		// unit instead of reusing the released one.
		if (mTxChar != null)
		{
			UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
			mTxChar = null;
		}
	}

	public void OnClickSweep()
	{
		ProtoClimb.C0263_ClimbSweepReqMessage message = new ProtoClimb.C0263_ClimbSweepReqMessage();
		message.id = mMsg0260.id;
		Notification notification = GameServerHelper.GetInstance().GetMessage(263);
		notification.SetData(message);
		GameServerHelper.GetInstance().SendMessage(notification);
	}

	public void OnClickStart()
	{
		ProtoClimb.C0268_ClimbReqMessage message = new ProtoClimb.C0268_ClimbReqMessage();
		message.id = mMsg0260.id;
		Notification notification = GameServerHelper.GetInstance().GetMessage(268);
		notification.SetData(message);
		GameServerHelper.GetInstance().SendMessage(notification);
	}

	public void OnClickReset()
	{
		ProtoClimb.C0269_ClimbResetReqMessage message = new ProtoClimb.C0269_ClimbResetReqMessage();
		message.id = mMsg0260.id;
		Notification notification = GameServerHelper.GetInstance().GetMessage(269);
		notification.SetData(message);
		GameServerHelper.GetInstance().SendMessage(notification);
	}

	public void OnClickShop()
	{
		CommonTools.SendShopReq(mMsg0260.shopId);
	}

	public void OnClickClose()
	{
		SelfClose();
	}

	public void RefreshGates(List<ProtoClimb.RewardItem> gates)
	{
		// A null list leaves the gates already shown in place.
		if (gates == null)
		{
			return;
		}
		mContain.SetContents(gates.ToArray());
		mContain.container.Reposition();
	}

	public void RefreshInfo(ProtoClimb.PanelItem info)
	{
		List<ItemCell> itemCell = CommonTools.GetItemCell(info.goodsItem);
		// A null or empty award list leaves the previous award cells in place, while the texts
		// below still update.
		if (itemCell != null && itemCell.Count > 0)
		{
			mAwardContain.SetContents(itemCell.ToArray());
			mAwardContain.container.Reposition();
		}
		mCurGate.text = info.curLayer.ToString();
		mRecommondFight.text = info.battleScore.ToString();
		mHighestGate.text = info.maxLayer.ToString();
		mMyFight.text = RoleCharacter.GetInstance().RolePlayer.GetAtt(18).ToString();
		// The price icon and the two extra labels are cleared first, so each branch below sets
		// only what it shows.
		mResetPriceIcon.gameObject.SetActive(false);
		mResetPrice.text = string.Empty;
		mResetFree2.text = string.Empty;
		// No resets left shows the remaining count in red over the maximum, and a zero cost uses a
		// second localized format. Otherwise the texts are split around the currency icon. For
		// example, remaining 2, max 3 and money 50 give mResetFree2 formatted with 2 and "3 (",
		// followed by the icon and "50)".
		if (info.remainResetCount <= 0)
		{
			mResetFree.text = string.Format(ManualLangCommon.GetString(796), "[ff0000]" + info.remainResetCount, info.maxResetCount);
		}
		else if (info.money <= 0)
		{
			mResetFree.text = string.Format(ManualLangCommon.GetString(1001193), info.remainResetCount, info.maxResetCount);
		}
		else
		{
			mResetFree.text = string.Empty;
			mResetPriceIcon.gameObject.SetActive(true);
			mResetPriceIcon.spriteName = CommonTools.GetTokenTypeSmallIcon(info.moneyType);
			mResetPrice.text = info.money + ")";
			mResetFree2.text = string.Format(ManualLangCommon.GetString(796), info.remainResetCount, info.maxResetCount + " (");
		}
		// The sweep sprite is grayed and its UIButton disabled together whenever canSweep is
		// false.
		ColorUtils.GraySprite(mSweepBtnSpr, !info.canSweep);
		mSweepBtn.enabled = info.canSweep;
	}

	public void RefreshFellow(ProtoClimb.RightItem partner)
	{
		mModelName.text = partner.name;
		mModelDes.text = partner.detail;
		SpriteProtoData spriteProtoData = SpriteProtoData.Create(partner.shapeItem.bipId.ToString(), partner.shapeItem.items, false);
		// The first call creates the render unit, moves the model 47 units back along z and
		// switches its render camera to perspective. Later calls only swap the model's parts and
		// scale.
		if (mTxChar == null)
		{
			mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spriteProtoData);
			mTxChar.Enable();
			mModelTexture.mainTexture = mTxChar.texture;
			mTxChar.model.AnimIdle();
			mTxChar.model.transform.position -= new Vector3(0f, 0f, 47f);
			RenderTextureUnit renderTextureUnit = RenderTextureMngr.Instance().Get(mTxChar.Name);
			renderTextureUnit.camera.orthographic = false;
			// Scale arrives in hundredths, so 150 gives 1.5.
			mTxChar.model.SetModelScale((float)partner.shapeItem.scale / 100f);
		}
		else
		{
			mTxChar.model.ChangeView(spriteProtoData.bipResName, spriteProtoData.bodypartDic);
			mTxChar.model.SetModelScale((float)partner.shapeItem.scale / 100f);
		}
		// The rotate helper is rebound on every refresh, so dragging always turns the current
		// model.
		mCharacterRotate.target = mTxChar.model.transform;
		mCharacterRotate.SetPerspectiveRotate();
	}
}
