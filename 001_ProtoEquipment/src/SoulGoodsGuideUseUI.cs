/*
 * Shows a shape-shifting soul from a C2916 response: its quality-colored name, a rendered 3D model
 * and two particle effects. It closes on any click of the background. OnStart stores the message,
 * OnOpenBegin creates and plays both effects, and OnOpenComplete reads the soul item and builds
 * the model preview. OnCloseComplete terminates the effects and removes the render unit. The
 * effect and texture widgets must be captured in OnPostWidgetAssemble before OnOpenBegin runs.
 */
using UnityEngine;
using ProtoShapeShifting;

/// <summary> 魂将引导使用效果界面 </summary>
public class SoulGoodsGuideUseUI : ASteinUIBase
{
	GameObject mBg;
	UITexture mModeleTexture;
	UILabel mName;

	ParticleEffectProxy mTxEffPar;
	ParticleEffectProxy mTxEffPar1;

	GameObject mEffect = null;
	GameObject mEffect1 = null;

	C2916_ShapeShiftingHaunterRespMessage mMsg;

	UIRenderPreviewModel mTxChar;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
			case "Bg":
				mBg = widget.widgetGo;
				UIEventListener.Get(mBg).onClick = OnPutBtnClickObj;
				break;
			case "model_texture":
				mModeleTexture = widget.widgetGo.GetComponent<UITexture>();
				break;
			case "Name":
				mName = widget.widgetGo.GetComponent<UILabel>();
				break;

			case "Effect":
				{
					mEffect = widget.widgetGo;
					// The particle effect component is ensured on the widget before OnOpenBegin
					// wraps it in a proxy.
					mEffect.gameObject.EnsureComponent<ParticleEffectComp>();
					break;
				}
			case "Effect1":
				{
					mEffect1 = widget.widgetGo;
					mEffect1.gameObject.EnsureComponent<ParticleEffectComp>();
					break;
				}
			default:
				break;
		}
	}

	public override string DefaultLayer
	{
		get { return "upon_main"; }
	}

	public override string Displayer
	{
		get { return "Main"; }
	}

	public override void OnStart(object param = null)
	{
		mMsg = param as C2916_ShapeShiftingHaunterRespMessage;

	}
	public override void OnOpenBegin()
	{

		mTxEffPar = new ParticleEffectProxy(mEffect);

		// Each proxy is attached to the panel, scaled to 1 and started with its effect id passed
		// as a string.
		mTxEffPar.SetAttachToPanel(true);
		mTxEffPar.SetScale(1.0f);
		mTxEffPar.Play(23362.ToString(), false);




		mTxEffPar1 = new ParticleEffectProxy(mEffect1);
		mTxEffPar1.SetAttachToPanel(true);
		mTxEffPar1.SetScale(1.0f);
		mTxEffPar1.Play(23361.ToString(), false);
	}


	public override void OnStop(object param = null)
	{

	}

	public override void OnOpenComplete()
	{

		base.OnOpenComplete();
		ShapeShiftingItem soul = mMsg.shapeItem;
		mName.text = CommonTools.GetColorByQuality(soul.quality) + soul.name;

		RefreshMainModel(soul);
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		// Both proxies are terminated and released, and the render unit is removed from
		// UIRenderTextureMngr, so reopening builds fresh ones.
		mTxEffPar.Terminate();
		mTxEffPar = null;
		mTxEffPar1.Terminate();
		mTxEffPar1 = null;

		if (mTxChar != null)
		{
			UIRenderTextureMngr.Instance().RemoveUnit(mTxChar);
			mTxChar = null;
		}
	}
	void OnPutBtnClickObj(GameObject pObj)
	{
		OnPutOnBtnClick();
	}

	void OnPutOnBtnClick()
	{

		SelfClose();
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}

	/// <summary> 渲染 </summary>
	/// <param name="soul"></param>
	private void RefreshMainModel(ShapeShiftingItem soul)
	{
		// Preview data comes from the bip id and the item list. Each body part key already present
		// in bodypartDic is then overwritten with "<replaced view id>_<shadeId>"; view 1203 with
		// shade 2 gives "1203_2". Parts whose type is not already a key are skipped.
		var data = SpriteProtoData.Create(soul.shapeItem.bipId.ToString(), soul.shapeItem.items);

		#region 换装
		int npcbase_num = soul.shapeItem.items.Count;
		for (int i = 0; i < npcbase_num; i++)
		{
			if (data.bodypartDic.ContainsKey(soul.shapeItem.items[i].partType))
			{
				data.bodypartDic[soul.shapeItem.items[i].partType] = string.Format("{0}_{1}",
								RoleViewReplace.GetInstance().GetReplaceRoleViewID(soul.shapeItem.items[i].id),
								soul.shapeItem.items[i].shadeId);
			}
		}
		#endregion

		// The model is built only when no preview exists yet.
		if (mTxChar == null)
		{
			mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(data);
			mTxChar.Enable();
			mModeleTexture.mainTexture = mTxChar.texture;
			// Subtracting (0, -0.36, 46.5) raises the model by 0.36 and moves it 46.5 toward
			// negative z.
			mTxChar.model.transform.position -= new Vector3(0f, -0.36f, 46.5f);
			mTxChar.model.transform.localRotation = Quaternion.Euler(0f, soul.angle - 180f, 0f); // 本来朝正面的位的 减了180就看向镜头了。
			mTxChar.model.transform.localScale = Vector3.one;

			RenderTextureUnit ut = RenderTextureMngr.Instance().Get(mTxChar.Name);
			// The render camera is switched to perspective with a 37 degree field of view. The
			// model is scaled by scale / 100 (120 gives 1.2) and set to idle.
			ut.camera.orthographic = false;
			ut.camera.fieldOfView = 37f;
			mTxChar.model.SetModelScale(soul.shapeItem.scale / 100f);
			mTxChar.model.AnimIdle();
		}

	}
}
