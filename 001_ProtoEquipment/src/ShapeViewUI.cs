/*
 * Previews a goods shape as a rotatable 3D model drawn into a render texture. OnStart hides the
 * plaza main screen and builds the model from a C0528 reply: type 1 dresses a default role with
 * the listed parts, type 3 adds a wing to a default role, and type 2 builds a standalone model
 * from its bip id. OnStop frees the render unit and shows the plaza screen again.
 */
using System.Collections.Generic;
using ProtoCommon;
using ProtoGoods;
using UnityEngine;

public class ShapeViewUI : ASteinUIBase
{
	private UITexture mModelTexture;

	private UI3DCharacterRotate mCharacterRotate;

	/// <summary>
	/// The single preview unit. Each build path removes or reuses it before adding another, and
	/// OnStop removes it.
	/// </summary>
	private UIRenderPreviewModel mTxChar;

	private UILabel mNameLabel;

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

	public override bool FullScreen
	{
		get
		{
			return true;
		}
	}

	public override UIAnimatorType OpenAnim
	{
		get
		{
			return UIAnimatorType.Common;
		}
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "model_texture":
			this.mModelTexture = widget.widgetGo.GetComponent<UITexture>();
			break;
		case "character_rotate":
			this.mCharacterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
			break;
		case "Name":
			this.mNameLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}

	public override void OnStart(object param = null)
	{
		SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefinePlaza.MODULE_ID, 1, false);
		C0528_GoodsShapeRespMessage c0528_GoodsShapeRespMessage = param as C0528_GoodsShapeRespMessage;
		// A reply without a shape item or shape closes the screen before anything is built.
		if (c0528_GoodsShapeRespMessage.goodsShapeItem == null || c0528_GoodsShapeRespMessage.goodsShapeItem.shapeItem == null)
		{
			this.OnClickClose();
			return;
		}
		if (c0528_GoodsShapeRespMessage.type == 1)
		{
			this.Load3DCharacter(c0528_GoodsShapeRespMessage.goodsShapeItem.shapeItem.items);
		}
		else
		{
			this.RefreshModel(c0528_GoodsShapeRespMessage.goodsShapeItem.shapeItem, c0528_GoodsShapeRespMessage.type);
		}
		// The name is prefixed with the colour tag CommonTools returns for the item's quality.
		this.mNameLabel.text = CommonTools.GetColorByQuality(c0528_GoodsShapeRespMessage.goodsShapeItem.quality) + c0528_GoodsShapeRespMessage.goodsShapeItem.name;
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
	}

	public override void OnStop(object param = null)
	{
		if (this.mTxChar != null)
		{
			UIRenderTextureMngr.Instance().RemoveUnit(this.mTxChar);
			this.mTxChar = null;
		}
		SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefinePlaza.MODULE_ID, 1, true);
	}

	public void OnClickClose()
	{
		base.SelfClose(null);
	}

	/// <summary>
	/// Starts from a default role proto and replaces only the body parts it already has, so list
	/// entries with other part types are ignored. Each part becomes "viewId_shadeId" with the id
	/// mapped through RoleViewReplace, e.g. a mapped id 3001 with shade 2 gives "3001_2".
	/// </summary>
	private void Load3DCharacter(List<RoleOutwardItem> list)
	{
		GameRolePlayer rolePlayer = RoleCharacter.GetInstance().RolePlayer;
		string mainBipId = rolePlayer.ViewData.MainBipId;
		SpriteProtoData spriteProtoData = SpriteProtoData.CreateRoleProtoData(false);
		for (int i = 0; i < list.Count; i++)
		{
			if (spriteProtoData.bodypartDic.ContainsKey(list[i].partType))
			{
				spriteProtoData.bodypartDic[list[i].partType] = string.Format("{0}_{1}", RoleViewReplace.GetInstance().GetReplaceRoleViewID(list[i].id), list[i].shadeId);
			}
		}
		if (this.mTxChar != null)
		{
			UIRenderTextureMngr.Instance().RemoveUnit(this.mTxChar);
			this.mTxChar = null;
		}
		this.mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spriteProtoData);
		this.mTxChar.Enable();
		this.mModelTexture.mainTexture = this.mTxChar.texture;
		this.mTxChar.model.AnimIdle();
		// The model is moved 0.6 down and 40.5 back from where the unit placed it. The perspective
		// camera with a 15 degree field of view is then aimed one unit above it.
		this.mTxChar.model.transform.position -= new Vector3(0f, 0.6f, 40.5f);
		this.mTxChar.model.transform.localScale = Vector3.one;
		this.mTxChar.CreateShadow();
		RenderTextureUnit renderTextureUnit = RenderTextureMngr.Instance().Get(this.mTxChar.Name);
		renderTextureUnit.camera.orthographic = false;
		renderTextureUnit.camera.fieldOfView = 15f;
		renderTextureUnit.camera.transform.LookAt(this.mTxChar.model.transform.position + Vector3.up);
		// Sets the starting rotation and makes the drag rotator turn this model.
		this.mCharacterRotate.SetRotate(176f, 0f);
		this.mCharacterRotate.target = this.mTxChar.model.transform;
	}

	public void RefreshModel(ShapeItem item, int type)
	{
		if (type == 3)
		{
			// Only the first listed item is used, as the wing's view id.
			int replaceRoleViewID = RoleViewReplace.GetInstance().GetReplaceRoleViewID(item.items[0].id);
			SpriteProtoData spriteProtoData = SpriteProtoData.CreateRoleProtoData(false);
			if (spriteProtoData.bodypartDic.ContainsKey("Wing"))
			{
				spriteProtoData.bodypartDic["Wing"] = replaceRoleViewID.ToString();
			}
			else
			{
				spriteProtoData.bodypartDic.Add("Wing", replaceRoleViewID.ToString());
			}
			// The first wing preview creates the unit with the same camera setup as
			// Load3DCharacter; later ones only swap the Wing part on the existing model instead of
			// rebuilding it.
			if (this.mTxChar == null)
			{
				this.mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spriteProtoData);
				this.mTxChar.Enable();
				this.mModelTexture.mainTexture = this.mTxChar.texture;
				this.mTxChar.model.AnimIdle();
				this.mTxChar.model.transform.position -= new Vector3(0f, 0.6f, 40.5f);
				this.mTxChar.model.transform.localScale = Vector3.one;
				this.mTxChar.CreateShadow();
				RenderTextureUnit renderTextureUnit = RenderTextureMngr.Instance().Get(this.mTxChar.Name);
				renderTextureUnit.camera.orthographic = false;
				renderTextureUnit.camera.fieldOfView = 15f;
				renderTextureUnit.camera.transform.LookAt(this.mTxChar.model.transform.position + Vector3.up);
				this.mCharacterRotate.SetRotate(176f, 0f);
				this.mCharacterRotate.target = this.mTxChar.model.transform;
			}
			else
			{
				CreatureCorporalityElementData gdata = new CreatureCorporalityElementData("Wing", replaceRoleViewID.ToString(), 0);
				this.mTxChar.model.ChangeView(gdata);
			}
		}
		else if (type == 2)
		{
			for (int i = 0; i < item.items.Count; i++)
			{
				// Ids in the reply's item list are replaced in place with their mapped view ids
				// before SpriteProtoData.Create reads them.
				item.items[i].id = RoleViewReplace.GetInstance().GetReplaceRoleViewID(item.items[i].id);
			}
			SpriteProtoData sdata = SpriteProtoData.Create(item.bipId.ToString(), item.items, false);
			if (this.mTxChar != null)
			{
				UIRenderTextureMngr.Instance().RemoveUnit(this.mTxChar);
				this.mTxChar = null;
			}
			this.mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(sdata);
			this.mTxChar.Enable();
			this.mModelTexture.mainTexture = this.mTxChar.texture;
			RenderTextureUnit renderTextureUnit2 = RenderTextureMngr.Instance().Get(this.mTxChar.Name);
			renderTextureUnit2.camera.orthographic = false;
			renderTextureUnit2.camera.fieldOfView = 37f;
			// The downward offset is y scaled by scale, both in hundredths: y 150 with scale 200
			// moves the model down 1.5 × 2 = 3 units, together with 0.1 along x and 44.5 back.
			this.mTxChar.model.transform.position -= new Vector3(0.1f, item.y / 100f * item.scale / 100f, 44.5f);
			this.mTxChar.model.transform.rotation = Quaternion.Euler(new Vector3(0f, 138f, 0f));
			this.mTxChar.model.transform.localScale = Vector3.one;
			this.mTxChar.CreateShadow();
			// Model scale uses the same hundredths, so scale 200 doubles the model's size.
			this.mTxChar.model.SetModelScale(item.scale / 100f);
			this.mCharacterRotate.target = this.mTxChar.model.transform;
		}
	}
}
