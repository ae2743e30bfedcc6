/*
 * Shows one supplied model in a presentation screen. OnStart tests the runtime type of its
 * parameter against each supported item or message type in turn. The matching branch fills the
 * title sprite, the quality-coloured name, the type label, the stars and a 3D preview.
 * Load3DCharacter renders the preview through a render-texture unit and shows it on mModelTexture,
 * tuning size, camera and position by show_type. OnOpenBegin plays particle effects chosen by the
 * title sprite name that OnStart set. OnCloseComplete tears down the effects, the render unit and
 * the timer, then runs guide follow-ups that read the item fields OnStart left behind.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class GetNewModelUI : ASteinUIBase
{
	private UILabel mNameLabel;

	private UISprite mNameBg;

	private UISprite mTitleSpr;

	private GameObject mModelPanel;

	/// <summary>
	/// Original y of the model panel, captured at assembly so OnStart can restore it on every open
	/// after the anqi branch has moved the panel to y = 120.
	/// </summary>
	private int mModelPanelY;

	private UITexture mModelTexture;

	private UI3DCharacterRotate mCharacterRotate;

	private UIButton mCloseBtn;

	private GameObject mPanel;

	private UISprite mTypeSpr;

	private UILabel mTypeNameLabel;

	private ContainerWidget mStars;

	private UIRenderPreviewModel txChar;

	private GameObject mEffect;

	private GameObject mEffect1;

	private ParticleEffectProxy mTxEffPar;

	private ParticleEffectProxy mTxEffPar1;

	/// <summary>
	/// Countdown that re-enables mCloseBtn when it finishes. It is created lazily in OnStart and
	/// discarded in OnCloseComplete, so each opening subscribes its handler once.
	/// </summary>
	private SteinTimer mTimer;

	/// <summary>
	/// OnStart assigns these fields from its parameter through type tests. NewPlayerGuideEvent
	/// reads them at close to choose a guide step.
	/// </summary>
	private ProtoPartner.PartnerBaseItem mFellowItem;

	private ProtoAnqi.AnqiDataItem mAnQiItem;

	private ProtoMount.C0754_MountShapeActivateRespMessage mMountItem;

	private ProtoWing.C0445_WingShapeActivateRespMessage mWingActiveItem;

	private ProtoGodWeapon.GodWeaponShapeItem mGodWeaponItem;

	private ProtoShapeShifting.ShapeShiftingItem mSoul;

	private ProtoImmortal.C1361_ImmortalActiveRespMessage mPets;

	private NewSoulShow mSoulShow;

	private GameObject mCameraBtn;

	private UILabel mFightScoreLabel;

	private UILabel mRelationLabel;

	/// <summary>
	/// Immortal base data looked up by id from mPets. It must be set before Load3DCharacter,
	/// because the pets camera offset reads its y.
	/// </summary>
	private ProtoImmortal.ImmortalBaseItem baseItem;

	private GameObject mSoulPanel;

	public override string DefaultLayer => "main";

	public override string Displayer => "Main";

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		// Widgets are bound by their GameObject name, so a widget renamed in the prefab leaves the
		// matching field null.
		switch (widget.widgetGo.name)
		{
		case "Title":
			mTitleSpr = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "Name":
			mNameLabel = widget.widgetGo.GetComponent<UILabel>();
			mNameBg = widget.widgetGo.transform.Find("Sprite").GetComponent<UISprite>();
			break;
		case "ModelPanel":
			mModelPanel = widget.widgetGo;
			mModelPanelY = (int)mModelPanel.transform.localPosition.y;
			break;
		case "model_texture":
			mModelTexture = widget.widgetGo.GetComponent<UITexture>();
			break;
		case "CharactorRotate":
			// The rotate component is added here rather than fetched. Load3DCharacter later points
			// it at the preview model.
			mCharacterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
			break;
		case "Effect":
			mEffect = widget.widgetGo;
			mEffect.gameObject.EnsureComponent<ParticleEffectComp>();
			break;
		case "Effect1":
			mEffect1 = widget.widgetGo;
			mEffect1.gameObject.EnsureComponent<ParticleEffectComp>();
			break;
		case "Bg":
			mCloseBtn = widget.widgetGo.GetComponent<UIButton>();
			break;
		case "Panel":
			mPanel = widget.widgetGo;
			break;
		case "1Type":
			mTypeSpr = widget.widgetGo.GetComponent<UISprite>();
			break;
		case "TypeName":
			mTypeNameLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "2Star":
			// The star row is a container widget. ManualAssembleUI gives it the star prefab, and
			// SetStars fills it.
			mStars = widget as ContainerWidget;
			break;
		case "SoulPanel":
			mSoulPanel = widget.widgetGo;
			break;
		case "CameraBtn":
			mCameraBtn = widget.widgetGo;
			// Hidden at assembly and again after each click. OnDisable shows it once more.
			mCameraBtn.gameObject.SetActive(value: false);
			UIEventListener.Get(widget.widgetGo).onClick = delegate
			{
				mCameraBtn.gameObject.SetActive(value: false);
				if (mSoul != null)
				{
					SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShare.MODULE_ID, XBModuleDefine.DefineShare.UI_SCREEN);
				}
				else
				{
					SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineShare.MODULE_ID, XBModuleDefine.DefineShare.UI_SCREEN);
				}
			};
			break;
		case "FightScore":
			mFightScoreLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Relation":
			mRelationLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		}
	}

	/// <summary>
	/// Unity callback when the component is disabled. It shows the camera button again after its
	/// click handler hid it.
	/// </summary>
	private void OnDisable()
	{
		if (mCameraBtn != null)
		{
			mCameraBtn.SetActive(value: true);
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		// Attaching GetNewModelStarItem to the loaded Star object lets each container entry turn
		// the int passed to AddItem into a lit or grey star.
		GetNewModelStarItem getNewModelStarItem = base.Module.LoadGameObject("Star").EnsureComponent<GetNewModelStarItem>();
		mStars.SetPrefab(getNewModelStarItem);
	}

	public override void OnStart(object param = null)
	{
		// Restores the panel height recorded at assembly, undoing the anqi branch's fixed y of 120
		// from an earlier opening.
		mModelPanel.transform.localPosition = new Vector3(mModelPanel.transform.localPosition.x, mModelPanelY, mModelPanel.transform.localPosition.z);
		// Resets shared widgets to their default visibility. The branches below turn on or off the
		// ones they need.
		mTitleSpr.gameObject.SetActive(value: true);
		mSoulPanel.SetActive(value: false);
		mFightScoreLabel.gameObject.SetActive(value: false);
		mRelationLabel.gameObject.SetActive(value: false);
		// For sea builds with a language index above 1, the title moves to (0, 260), turns -90
		// degrees and hides its first child.
		if (SDKConnecterRoot.sIsSea && GameLangDataForm.sCurLanguageIndex > 1)
		{
			mTitleSpr.transform.localPosition = new Vector3(0f, 260f, 0f);
			mTitleSpr.transform.localRotation = Quaternion.Euler(0f, 0f, -90f);
			mTitleSpr.transform.GetChild(0).gameObject.SetActive(value: false);
		}
		// Each `as` cast yields null on a type mismatch, so the chain falls through to the next
		// candidate type. Only the branches that are reached assign their field.
		mFellowItem = (param as ProtoPartner.PartnerBaseItem);
		if (mFellowItem != null)
		{
			mTitleSpr.spriteName = "huoban";
			mNameLabel.text = CommonTools.GetColorByQuality(mFellowItem.quality) + mFellowItem.partnerName;
			mNameLabel.ProcessText();
			mNameLabel.InitUpdate();
			mNameBg.ResetAnchors();
			mNameBg.InitUpdate();
			// Shape scale is stored in hundredths, e.g. 120 gives a zoom of 1.2.
			Load3DCharacter(mFellowItem.shapeItem.bipId.ToString(), mFellowItem.shapeItem.items, (float)mFellowItem.shapeItem.scale * 1f / 100f, 0, show_type.fellow);
			RefreshFellowType(mFellowItem.type);
			// Fellows are the only type that shows the star row. The other branches hide it.
			SetStars(mFellowItem.starItem.starLevel, mFellowItem.starItem.starMaxLevel);
			mFightScoreLabel.gameObject.SetActive(value: true);
			mFightScoreLabel.text = mFellowItem.battleScore.ToString();
			// The relation line appears only when the partner carries relationship data. Its text
			// is a localised prefix, two spaces, then the partner name.
			if (mFellowItem.relationshipItem != null)
			{
				mRelationLabel.gameObject.SetActive(value: true);
				mRelationLabel.text = ManualLangCommon.GetString(26906) + "  " + mFellowItem.partnerName;
			}
		}
		else
		{
			mAnQiItem = (param as ProtoAnqi.AnqiDataItem);
			if (mAnQiItem != null)
			{
				mTitleSpr.spriteName = "faqi";
				mNameLabel.text = CommonTools.GetColorByQuality(mAnQiItem.quality) + mAnQiItem.anqiName;
				mNameLabel.ProcessText();
				mNameLabel.InitUpdate();
				mNameBg.ResetAnchors();
				mNameBg.InitUpdate();
				// Anqi models always use zoom 1, and the panel is then raised to a fixed y of 120.
				Load3DCharacter(mAnQiItem.shapeItem.bipId.ToString(), mAnQiItem.shapeItem.items, 1f, 0, show_type.anqi);
				mModelPanel.transform.localPosition = new Vector3(mModelPanel.transform.localPosition.x, 120f, mModelPanel.transform.localPosition.z);
				RefreshAnQiType(mAnQiItem.anqiType);
				mStars.widgetGo.SetActive(value: false);
			}
			else
			{
				mGodWeaponItem = (param as ProtoGodWeapon.GodWeaponShapeItem);
				if (mGodWeaponItem != null)
				{
					mTitleSpr.spriteName = "shenbing";
					mNameLabel.text = CommonTools.GetColorByQuality(mGodWeaponItem.quality) + mGodWeaponItem.godweaponName;
					mNameLabel.ProcessText();
					mNameLabel.InitUpdate();
					mNameBg.ResetAnchors();
					mNameBg.InitUpdate();
					Load3DCharacter(mGodWeaponItem.shapeItem.bipId.ToString(), mGodWeaponItem.shapeItem.items, (float)mGodWeaponItem.shapeItem.scale * 1f / 100f, 0, show_type.godWeapon);
					mTypeSpr.spriteName = string.Empty;
					mTypeNameLabel.text = string.Empty;
					mStars.widgetGo.SetActive(value: false);
				}
				else
				{
					mMountItem = (param as ProtoMount.C0754_MountShapeActivateRespMessage);
					if (mMountItem != null)
					{
						// Mount name, quality and shape come from the nested train item, not from
						// the response message itself.
						ProtoMount.MountTrainItem mountTrainItem = mMountItem.trainItem.mountTrainItem;
						mTitleSpr.spriteName = "zuoqi";
						mNameLabel.text = CommonTools.GetColorByQuality(mountTrainItem.quality) + mountTrainItem.name;
						mNameLabel.ProcessText();
						mNameLabel.InitUpdate();
						mNameBg.ResetAnchors();
						mNameBg.InitUpdate();
						// Mount scale is divided by 120 rather than 100, so a scale of 120 gives
						// zoom 1.0. Shape y in hundredths becomes the height passed on, e.g. 50
						// gives 0.5.
						Load3DCharacter(mountTrainItem.shapeItem.bipId.ToString(), mountTrainItem.shapeItem.items, (float)mountTrainItem.shapeItem.scale / 120f, 0, show_type.mount, (float)mountTrainItem.shapeItem.y / 100f);
						mTypeSpr.spriteName = string.Empty;
						mTypeNameLabel.text = string.Empty;
						mStars.widgetGo.SetActive(value: false);
					}
					else
					{
						mWingActiveItem = (param as ProtoWing.C0445_WingShapeActivateRespMessage);
						if (mWingActiveItem != null)
						{
							ProtoMount.MountTrainItem mountTrainItem2 = mWingActiveItem.trainItem.mountTrainItem;
							mTitleSpr.spriteName = "chibang";
							mNameLabel.text = CommonTools.GetColorByQuality(mountTrainItem2.quality) + mountTrainItem2.name;
							mNameLabel.ProcessText();
							mNameLabel.InitUpdate();
							mNameBg.ResetAnchors();
							mNameBg.InitUpdate();
							// Wings are shown on the player's own role model. Its proto data gets
							// the Wing body part set, or added, to the first shape item's id, so
							// items must hold at least one entry.
							SpriteProtoData spriteProtoData = SpriteProtoData.CreateRoleProtoData(bHigh: false);
							if (spriteProtoData.bodypartDic.ContainsKey("Wing"))
							{
								spriteProtoData.bodypartDic["Wing"] = mountTrainItem2.shapeItem.items[0].id.ToString();
							}
							else
							{
								spriteProtoData.bodypartDic.Add("Wing", mountTrainItem2.shapeItem.items[0].id.ToString());
							}
							Load3DCharacter(spriteProtoData, 1f, 0, nType: show_type.wing);
							mTypeSpr.spriteName = string.Empty;
							mTypeNameLabel.text = string.Empty;
							mStars.widgetGo.SetActive(value: false);
						}
						else
						{
							mSoul = (param as ProtoShapeShifting.ShapeShiftingItem);
							if (mSoul != null)
							{
								mTitleSpr.spriteName = "bianshen";
								mNameLabel.text = CommonTools.GetColorByQuality(mSoul.quality) + mSoul.name;
								mNameLabel.ProcessText();
								mNameLabel.InitUpdate();
								mNameBg.ResetAnchors();
								mNameBg.InitUpdate();
								Load3DCharacter(mSoul.shapeItem.bipId.ToString(), mSoul.shapeItem.items, (float)mSoul.shapeItem.scale * 1f / 100f, mSoul.angle, show_type.soul);
								mTypeSpr.spriteName = string.Empty;
								mTypeNameLabel.text = string.Empty;
								mStars.widgetGo.SetActive(value: false);
							}
							// This is not in an else: both the soul and the soul-show checks run.
							// A NewSoulShow then continues past the early return below to the pets
							// check.
							mSoulShow = (param as NewSoulShow);
							if (mSoulShow != null)
							{
								ProtoShapeShifting.ShapeShiftingItem soulItem = mSoulShow.mSoul;
								// The soul-show layout hides the title and shows the soul panel
								// instead.
								mTitleSpr.gameObject.SetActive(value: false);
								mNameLabel.text = CommonTools.GetColorByQuality(soulItem.quality) + soulItem.name;
								mNameLabel.ProcessText();
								mNameLabel.InitUpdate();
								mNameBg.ResetAnchors();
								mNameBg.InitUpdate();
								Load3DCharacter(soulItem.shapeItem.bipId.ToString(), soulItem.shapeItem.items, (float)soulItem.shapeItem.scale * 1f / 100f, soulItem.angle, show_type.soul);
								mTypeSpr.spriteName = string.Empty;
								mTypeNameLabel.text = string.Empty;
								mStars.widgetGo.SetActive(value: false);
								RefreshSoulPanel();
							}
							// A plain soul enables close at once and skips the timer. Every other
							// type that reaches this point has close disabled until the timer
							// finishes.
							if (mSoul != null)
							{
								mCloseBtn.enabled = true;
								return;
							}
							mPets = (param as ProtoImmortal.C1361_ImmortalActiveRespMessage);
							// Looked up before the pets branch because Load3DCharacter reads
							// baseItem.y for the pets camera offset. It stays null for other
							// types.
							baseItem = (mPets != null) ? PetsManager.GetInst().GetInternBase(mPets.item.id) : null;
							if (mPets != null)
							{
								mTitleSpr.spriteName = "xianchong";
								mNameLabel.text = CommonTools.GetColorByQuality(baseItem.quality) + baseItem.name;
								mNameLabel.ProcessText();
								mNameLabel.InitUpdate();
								mNameBg.ResetAnchors();
								mNameBg.InitUpdate();
								Load3DCharacter(baseItem.shapeItem.bipId.ToString(), baseItem.shapeItem.items, (float)baseItem.shapeItem.scale * 1f / 100f, baseItem.angle, show_type.pets);
								mTypeSpr.spriteName = string.Empty;
								mTypeNameLabel.text = string.Empty;
								mStars.widgetGo.SetActive(value: false);
							}
							// Only this final path disables the close button; the earlier type
							// branches leave its enabled state as it was. The timer's Finish event
							// re-enables it.
							mCloseBtn.enabled = false;
							if (mTimer == null)
							{
								// The handler is subscribed only when the timer is created, so
								// repeated calls within one opening do not stack handlers.
								mTimer = SteinTimer.GenerateCountDownTimer();
								mTimer.OnSteinTimerEvent += HandleOnInstanceTimerEvent;
							}
							// Restarted each time this path runs. HandleOnInstanceTimerEvent
							// handles its Finish event.
							mTimer.StartTimer(2f, 1f);
						}
					}
				}
			}
		}
	}

	public override void OnOpenBegin()
	{
		// Chooses the one-shot effect on mEffect1 by the title sprite name that OnStart set, so
		// this must run after OnStart. God weapon and anqi have their own effects, and every other
		// name shares a third.
		if (mTitleSpr.spriteName == "shenbing")
		{
			mTxEffPar1 = new ParticleEffectProxy(mEffect1);
			mTxEffPar1.SetAttachToPanel(bAttachToPanel: true);
			mTxEffPar1.SetScale(1f);
			mTxEffPar1.Play(23341.ToString(), bLoop: false);
		}
		else if (mTitleSpr.spriteName == "faqi")
		{
			mTxEffPar1 = new ParticleEffectProxy(mEffect1);
			mTxEffPar1.SetAttachToPanel(bAttachToPanel: true);
			mTxEffPar1.SetScale(1f);
			mTxEffPar1.Play(23360.ToString(), bLoop: false);
		}
		else
		{
			mTxEffPar1 = new ParticleEffectProxy(mEffect1);
			mTxEffPar1.SetAttachToPanel(bAttachToPanel: true);
			mTxEffPar1.SetScale(1f);
			mTxEffPar1.Play(23361.ToString(), bLoop: false);
		}
		// The effect on mEffect plays for every type. Both proxies are kept so OnCloseComplete can
		// terminate them.
		mTxEffPar = new ParticleEffectProxy(mEffect);
		mTxEffPar.SetAttachToPanel(bAttachToPanel: true);
		mTxEffPar.SetScale(1f);
		mTxEffPar.Play(23362.ToString(), bLoop: false);
		// Resizes the title sprite to the native size of whichever sprite OnStart assigned.
		mTitleSpr.MakePixelPerfect();
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		UIFuncAudioManager.GetInstance().Play(209);
	}

	/// <summary>
	/// Nothing is released on stop; all cleanup happens in OnCloseComplete.
	/// </summary>
	public override void OnStop(object param = null)
	{
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		if (mTxEffPar != null)
		{
			mTxEffPar.Terminate();
			mTxEffPar = null;
		}
		if (mTxEffPar1 != null)
		{
			mTxEffPar1.Terminate();
			mTxEffPar1 = null;
		}
		// Removing the render unit and nulling txChar makes the next Load3DCharacter call build
		// and configure a fresh preview.
		UIRenderTextureMngr.Instance().RemoveUnit(txChar);
		txChar = null;
		if (mTimer != null)
		{
			mTimer.StopTimer();
			// Dropping the timer means the next opening creates a new one and subscribes again.
			mTimer = null;
		}
		// Guide follow-ups run after teardown and read the item fields that OnStart set.
		NewPlayerGuideEvent();
		OPenGiftBoxManager.GetInstance().Show();
	}

	public void NewPlayerGuideEvent()
	{
		// Conditions are checked in order, and only the first match acts. Each compares a guide id
		// and step, and the role-head calls pass that guide id after command 14.
		if (mFellowItem != null && PlayerGuideManager.GetInstance().GuideIsOpen(2011, 4))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.CALL_FELLOW_GUIDE_CLOSE);
		}
		else if (PlayerGuideManager.GetInstance().GuideIsOpen(10026, 3))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 14, 10026);
		}
		else if (PlayerGuideManager.GetInstance().GuideIsOpen(10041, 2))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 14, 10041);
		}
		else if (mSoul != null && PlayerGuideManager.GetInstance().GuideIsOpen(10025, 5))
		{
			// The soul guide step is removed and two role-bag screens are closed before the
			// role-head module is called.
			PlayerGuideManager.GetInstance().RemovePlayerGuideByStep(10025, 5);
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleBag.MODULE_ID, 0);
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineRoleBag.MODULE_ID, 5);
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SoulGuide);
		}
		else if (mMountItem != null && PlayerGuideManager.GetInstance().GuideIsOpen(3012, 2))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 14, 3012);
		}
		else if (mMountItem != null && PlayerGuideManager.GetInstance().GuideIsOpen(2024, 5))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.CALLER_GUIDE, 2024);
		}
		else if (mWingActiveItem != null && PlayerGuideManager.GetInstance().GuideIsOpen(2028, 5))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineShape.MODULE_ID, ShapeModule.CALLER_GUIDE, 2028);
		}
	}

	public void OnClickClose()
	{
		SelfClose();
	}

	/// <summary>
	/// Builds proto data from the bip id and outward items. Each body part already keyed in the
	/// dictionary is then overridden with "&lt;replacement id&gt;_&lt;shade id&gt;", e.g.
	/// replacement 1001 with shade 2 gives "1001_2". Items whose partType is not a key are not
	/// added here.
	/// </summary>
	private void Load3DCharacter(string bipId, List<ProtoCommon.RoleOutwardItem> items, float zoom, int angle = 0, show_type nType = show_type.normal, float height = 0f)
	{
		SpriteProtoData spriteProtoData = SpriteProtoData.Create(bipId.ToString(), items);
		for (int i = 0; i < items.Count; i++)
		{
			if (spriteProtoData.bodypartDic.ContainsKey(items[i].partType))
			{
				spriteProtoData.bodypartDic[items[i].partType] = $"{RoleViewReplace.GetInstance().GetReplaceRoleViewID(items[i].id)}_{items[i].shadeId}";
			}
		}
		Load3DCharacter(spriteProtoData, zoom, angle, nType, height);
	}

	/// <summary>
	/// The first call per opening creates the render unit and sets texture size, camera field of
	/// view and model offset by nType. Later calls only swap the view, so those settings keep their
	/// first values. Scale and rotation are applied on both paths.
	/// </summary>
	private void Load3DCharacter(SpriteProtoData pProtoData, float zoom, int angle, show_type nType = show_type.normal, float height = 0f)
	{
		if (txChar == null)
		{
			txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(pProtoData);
			txChar.Enable();
			// The fellow model rests, the god weapon plays its rotation action, and every other
			// type idles.
			switch (nType)
			{
			case show_type.fellow:
				txChar.model.PlayerRest();
				break;
			case show_type.godWeapon:
				txChar.model.PlayerActionWithStr("wuqixuanzhuan", 0, 1);
				break;
			default:
				txChar.model.AnimIdle();
				break;
			}
			// The texture is recentred first because only the mount case moves it, up by 70.
			mModelTexture.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
			switch (nType)
			{
			case show_type.normal:
				mModelTexture.width = 500;
				mModelTexture.height = 500;
				break;
			case show_type.fellow:
				mModelTexture.width = 600;
				mModelTexture.height = 600;
				break;
			case show_type.mount:
				mModelTexture.width = 720;
				mModelTexture.height = 720;
				mModelTexture.gameObject.transform.localPosition = new Vector3(0f, 70f, 0f);
				break;
			case show_type.wing:
				mModelTexture.width = 800;
				mModelTexture.height = 800;
				break;
			case show_type.anqi:
				mModelTexture.width = 500;
				mModelTexture.height = 500;
				break;
			case show_type.soul:
				mModelTexture.width = 700;
				mModelTexture.height = 700;
				break;
			case show_type.pets:
				mModelTexture.width = 700;
				mModelTexture.height = 700;
				break;
			}
			mModelTexture.mainTexture = txChar.texture;
			RenderTextureUnit renderTextureUnit = RenderTextureMngr.Instance().Get(txChar.Name);
			// The camera is set to perspective. Each type then gets its own field of view and a
			// model offset along z.
			renderTextureUnit.camera.orthographic = false;
			switch (nType)
			{
			case show_type.normal:
				renderTextureUnit.camera.fieldOfView = 2f;
				txChar.model.transform.position += new Vector3(0f, 0.5f, 0f);
				break;
			case show_type.mount:
				renderTextureUnit.camera.fieldOfView = 37f;
				// Mount height is scaled by zoom, e.g. a height of 0.5 at zoom 1.2 lowers the
				// model by 0.6.
				txChar.model.transform.position -= new Vector3(0.1f, height * zoom, 45.5f);
				break;
			case show_type.godWeapon:
				renderTextureUnit.camera.fieldOfView = 37f;
				// Careers 0 to 5 each have an offset. Any other career leaves the model where the
				// unit placed it.
				switch (RoleCharacter.GetInstance().RolePlayer.Career)
				{
				case 0:
					txChar.model.transform.position -= new Vector3(0f, -1f, 44.3f);
					break;
				case 1:
					txChar.model.transform.position -= new Vector3(0f, -0.8f, 47.8f);
					break;
				case 2:
					txChar.model.transform.position -= new Vector3(0f, -0.92f, 46.84f);
					break;
				case 3:
					txChar.model.transform.position -= new Vector3(0f, -0.65f, 46.3f);
					break;
				case 4:
					txChar.model.transform.position -= new Vector3(0f, -1.2f, 46.3f);
					break;
				case 5:
					txChar.model.transform.position -= new Vector3(0f, -1f, 44.3f);
					break;
				}
				break;
			case show_type.wing:
				renderTextureUnit.camera.fieldOfView = 37f;
				txChar.model.transform.position -= new Vector3(0f, 0f, 44f);
				break;
			case show_type.pets:
				renderTextureUnit.camera.fieldOfView = 23f;
				// Depends on baseItem, which OnStart sets before loading; y is stored in
				// hundredths.
				txChar.model.transform.position -= new Vector3(0f, (float)baseItem.y / 100f, 44f);
				break;
			case show_type.anqi:
				renderTextureUnit.camera.fieldOfView = 23f;
				txChar.model.transform.position -= new Vector3(0f, 0f, 44f);
				break;
			case show_type.fellow:
				renderTextureUnit.camera.fieldOfView = 37f;
				// The camera aims 0.75 above the model's starting position. The model is then
				// lifted by 0.5 plus y/100 and shifted -47.3 along z, e.g. y 20 lifts it by 0.7.
				RenderTextureMngr.Instance().Get(txChar.Name).camera.transform.LookAt(txChar.model.transform.position + Vector3.up * 0.75f);
				txChar.model.transform.position += new Vector3(0f, 0.5f + (float)mFellowItem.y / 100f, -47.3f);
				break;
			case show_type.soul:
				renderTextureUnit.camera.fieldOfView = 37f;
				renderTextureUnit.camera.orthographic = false;
				txChar.model.transform.position -= new Vector3(0f, -0.36f, 46.5f);
				break;
			}
		}
		else
		{
			// On the reuse path, the existing unit swaps body and parts and keeps the first call's
			// camera and texture setup.
			txChar.model.AnimIdle();
			txChar.ChangeView(pProtoData.bipResName, pProtoData.bodypartDic);
		}
		txChar.model.SetModelScale(zoom);
		mCharacterRotate.target = txChar.model.transform;
		mCharacterRotate.SetPerspectiveRotate();
		// Mount and god weapon get fixed yaws of 138 and 176 degrees. Other types go through the
		// rotate component at angle + 180, e.g. angle 30 gives 210.
		if (nType == show_type.mount)
		{
			txChar.model.transform.rotation = Quaternion.Euler(new Vector3(0f, 138f, 0f));
		}
		else if (nType == show_type.godWeapon)
		{
			txChar.model.transform.rotation = Quaternion.Euler(new Vector3(0f, 176f, 0f));
		}
		else
		{
			mCharacterRotate.SetRotate((float)angle + 180f, 0f);
		}
	}

	/// <summary>
	/// Only Finish is handled; other timer events are ignored.
	/// </summary>
	private void HandleOnInstanceTimerEvent(SteinTimerEvent eventType, float[] paramArray)
	{
		if (eventType == SteinTimerEvent.Finish)
		{
			mCloseBtn.enabled = true;
		}
	}

	/// <summary>
	/// Adds max entries: 1 for indices below star, 0 otherwise. For example, star 3 with max 5
	/// yields 1,1,1,0,0, which shows three lit and two grey stars.
	/// </summary>
	private void SetStars(int star, int max)
	{
		mStars.widgetGo.SetActive(value: true);
		for (int i = 0; i < max; i++)
		{
			mStars.container.AddItem((i >= star) ? 0 : 1);
		}
		mStars.container.Reposition();
	}

	public void RefreshFellowType(int type)
	{
		// Types 0 to 2 have a sprite and a localised name; any other type leaves both as
		// previously set. The sprite object is hidden either way.
		switch (type)
		{
		case 0:
			mTypeSpr.spriteName = "ty-sc";
			mTypeNameLabel.text = ManualLangCommon.GetString(73006);
			break;
		case 1:
			mTypeSpr.spriteName = "ty-rd";
			mTypeNameLabel.text = ManualLangCommon.GetString(73007);
			break;
		case 2:
			mTypeSpr.spriteName = "ty-fz";
			mTypeNameLabel.text = ManualLangCommon.GetString(73008);
			break;
		}
		mTypeSpr.gameObject.SetActive(value: false);
	}

	public void RefreshAnQiType(int type)
	{
		// Sprite and name come from shared type lookups, and the sprite object is hidden
		// afterwards, as for fellows.
		mTypeSpr.spriteName = CommonTools.GetSpriteNameByType(type);
		mTypeNameLabel.text = CommonTools.GetNameByType(type);
		mTypeSpr.gameObject.SetActive(value: false);
	}

	/// <summary>
	/// Requires mSoulShow to be set and the named children to exist under mSoulPanel. Find returns
	/// null for a missing name, which makes the following GetComponent call throw.
	/// </summary>
	public void RefreshSoulPanel()
	{
		mSoulPanel.SetActive(value: true);
		UISprite variationSprite = mSoulPanel.transform.Find("Variation").GetComponent<UISprite>();
		// Variation and VariationTitle2 show when mIsVariation is true; VariationTitle1 shows when
		// it is false.
		variationSprite.gameObject.SetActive(mSoulShow.mIsVariation);
		variationSprite = mSoulPanel.transform.Find("VariationTitle1").GetComponent<UISprite>();
		variationSprite.gameObject.SetActive(!mSoulShow.mIsVariation);
		variationSprite = mSoulPanel.transform.Find("VariationTitle2").GetComponent<UISprite>();
		variationSprite.gameObject.SetActive(mSoulShow.mIsVariation);
		GameObject grow = mSoulPanel.transform.Find("Grow").gameObject;
		UILabel labelA = grow.transform.Find("a").GetComponent<UILabel>();
		UILabel labelB = grow.transform.Find("b").GetComponent<UILabel>();
		// Each row shows an a/b pair. The two rate rows append a percent sign, e.g. 15 becomes
		// "15%".
		labelA.text = mSoulShow.mGrowA.ToString();
		labelB.text = mSoulShow.mGrowB.ToString();
		GameObject attriAdd = mSoulPanel.transform.Find("AttriAdd").gameObject;
		labelA = attriAdd.transform.Find("a").GetComponent<UILabel>();
		labelB = attriAdd.transform.Find("b").GetComponent<UILabel>();
		labelA.text = mSoulShow.mRateA + "%";
		labelB.text = mSoulShow.mRateB + "%";
		GameObject attriAdd2 = mSoulPanel.transform.Find("AttriAdd2").gameObject;
		labelA = attriAdd2.transform.Find("a").GetComponent<UILabel>();
		labelB = attriAdd2.transform.Find("b").GetComponent<UILabel>();
		labelA.text = mSoulShow.mRate2A + "%";
		labelB.text = mSoulShow.mRate2B + "%";
	}

	/// <summary>
	/// Selects the animation, texture size, camera setup and rotation that Load3DCharacter uses.
	/// </summary>
	private enum show_type
	{
		normal = 0,
		wing = 1,
		anqi = 2,
		fellow = 3,
		godWeapon = 4,
		mount = 5,
		soul = 6,
		pets = 7
	}
}
