/*
 * Cell in the king container that shows one best-clearing role: name, level, a 3D preview model on
 * a render texture, and an optional title. Null content or a role of level 0 shows the mNull
 * placeholder instead. The preview unit is created on the cell's first real content and reused
 * through ChangeView for later content. OnRemove releases it.
 */
using Albenor.Commons.Network;
using LormeZa;
using UnityEngine;

public class HeartTower_RoleItem : ASUIItemBase
{
	private GameObject mInfo;
	private GameObject mNull;
	private UITexture mModelTex;

	private UILabel mName;
	private UILabel mLevel;
	private UILabel mFight;
	private UIRenderPreviewModel mModel;
	private UILabel mTitleName;
	private UIIcon mTitleBg;
	private HeartTower_BestItem itemData;
	/// <summary>
	/// Created lazily in Load3DCharacter and released only in OnRemove, so each cell owns at most
	/// one render unit.
	/// </summary>
	private UIRenderPreviewModel txChar;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		if (name != null)
		{
			if (!(name == "info")) {
				if (!(name == "null")) {
					if (!(name == "model")) {
						if (!(name == "name")) {
							if (!(name == "level")) {
								if (!(name == "Fight")) {
									if (!(name == "TitleName")) {
										if (!(name == "TitleBg")) {
											if (name == "click") {
												UIEventListener.Get(widget.widgetGo).onClick = OnLookClick;
											}
										} else {
											mTitleBg = widget.GetComponent<UIIcon>();
										}
									} else {
										mTitleName = (widget as SUILableWidget).lable;
									}
								} else {
									mFight = (widget as SUILableWidget).lable;
								}
							} else {
								mLevel = (widget as SUILableWidget).lable;
							}
						} else {
							mName = (widget as SUILableWidget).lable;
						}
					} else {
						mModelTex = widget.widgetGo.GetComponent<UITexture>();
					}
				} else {
					mNull = widget.widgetGo;
				}
			} else {
				mInfo = widget.widgetGo;
			}
		}
	}

	public override void SetContentImpl(object content)
	{
		itemData =  content as HeartTower_BestItem;
		// An empty slot or a level-0 role is shown as the placeholder, and the model and title are
		// left untouched.
		if (itemData == null || itemData.outWartItem.level == 0) {
			mNull.SetActive(true);
			mInfo.SetActive(false);
		} else {
			mNull.SetActive(false);
			mInfo.SetActive(true);
			mName.text = itemData.outWartItem.roleName;
			// Uses the same localized level format as the panel's monster level label.
			mLevel.text = string.Format(ManualLangCommon.GetString(1000986), itemData.outWartItem.level);
			Load3DCharacter();
			LoadTitle();
		}

	}

	private void Load3DCharacter()
	{
		SpriteProtoData sdata = SpriteProtoData.Create(itemData.outWartItem.bipResId.ToString(), itemData.outWartItem.outwardList);
		if (txChar == null) {
			// First use: adds and enables the unit, shows its texture, moves the model 46.6 units
			// along negative z, turns it 178 degrees on y, and switches the camera to a 45-degree
			// perspective view.
			this.txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(sdata);
			this.txChar.Enable();
			this.mModelTex.mainTexture = this.txChar.texture;
			RenderTextureUnit rtUnit = RenderTextureMngr.Instance().Get(this.txChar.Name);
			this.txChar.model.transform.position -= new Vector3(-0f, 0f, 46.6f);
			this.txChar.model.transform.localEulerAngles = new Vector3(2f, 178f, 0f);
			rtUnit.camera.orthographic = false;
			rtUnit.camera.fieldOfView = 45f;
		} else {
			// Later content only swaps the body resource and part dictionary, keeping the camera
			// and transform set up on first use.
			this.txChar.model.ChangeView(sdata.bipResName, sdata.bodypartDic);
		}
	}

	private void LoadTitle()
	{
		if (itemData.titleItem != null) {
			mTitleName.effectStyle = UILabel.Effect.Outline8;
			// Title colours are parsed from hex strings by NGUIText.ParseColor24 at offset 0 and
			// applied as the top and bottom gradient and the outline colour.
			mTitleName.gradientTop = NGUIText.ParseColor24(itemData.titleItem.titleColor, 0);
			mTitleName.gradientBottom = NGUIText.ParseColor24(itemData.titleItem.gradualColor, 0);
			mTitleName.effectColor = NGUIText.ParseColor24(itemData.titleItem.strokeColor, 0);
			mTitleName.text = itemData.titleItem.titleName;
			// The background image is shown only when backImageId is numeric, because int.Parse
			// would throw on other text.
			if (CommonTools.IsNumic(itemData.titleItem.backImageId)) {
				this.mTitleBg.gameObject.SetActive(true);
				this.mTitleBg.IconID = int.Parse(itemData.titleItem.backImageId);
				this.mTitleBg.UISprite.MakePixelPerfect();
			} else {
				this.mTitleBg.gameObject.SetActive(false);
			}
			mTitleName.gameObject.SetActive(true);
		} else {
			mTitleBg.gameObject.SetActive(false);
			mTitleName.gameObject.SetActive(false);
		}
	}

	public override void OnRemove()
	{
		base.OnRemove();
		// Returns the render unit to the manager when the cell is removed and clears the reference
		// so a reused cell creates a new one.
		if (txChar != null) {
			UIRenderTextureMngr.Instance().RemoveUnit(this.txChar);
			this.txChar = null;
		}
	}

	private void OnLookClick(GameObject go)
	{

	}
}
