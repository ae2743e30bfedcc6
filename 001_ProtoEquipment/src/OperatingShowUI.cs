/*
 * Shows a reward display on the upon_main layer. OnStart takes a
 * C2821_MarketTargetReceiveRespMessage and loads the background image named by loginItem.imageId
 * asynchronously, while Load3DCharacter renders a role preview model into a render texture shown
 * on mTexture. While the panel is open, other UI is hidden through HideUIWhenDialog(true).
 * OnCloseComplete reverses that, destroys the preview unit and drops the background reference. A
 * player-guide step (3011, 4) can be anchored on the model texture, and finishing that step closes
 * the panel.
 */
using System;
using System.Collections.Generic;
using Albenor.Commons.Bundles;
using UnityEngine;

public class OperatingShowUI : ASteinUIBase
{
	public override string DefaultLayer
	{
		get
		{
			return "upon_main";
		}
	}

	public override string Displayer
	{
		get
		{
			return "Main";
		}
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		switch (name)
		{
		case "des":
			this.mDesLbl = (widget as SUILableWidget).lable;
			break;
		case "model_texture":
			this.mTexture = widget.widgetGo.GetComponent<UITexture>();
			break;
		case "mName":
			this.mNameLbl = (widget as SUILableWidget).lable;
			break;
		case "Effect":
			this.mEffect = widget.widgetGo;
			SteinGeneralUtils.EnsureComponent<ParticleEffectComp>(this.mEffect.gameObject);
			break;
		case "Effect1":
			this.mEffect1 = widget.widgetGo;
			SteinGeneralUtils.EnsureComponent<ParticleEffectComp>(this.mEffect1.gameObject);
			break;
		case "bg":
			this.mBgTexture = widget.GetComponent<UITexture>();
			break;
		}
	}

	/// <summary>
	/// With a null param nothing is loaded and other UI is not hidden.
	/// </summary>
	public override void OnStart(object param = null)
	{
		if (param == null)
		{
			return;
		}
		SteinGUIManager.GetInstance().HideUIWhenDialog(true);
		ProtoMarket.C2821_MarketTargetReceiveRespMessage c2821_MarketTargetReceiveRespMessage = param as ProtoMarket.C2821_MarketTargetReceiveRespMessage;
		// The asset path is the Image resource type name, a slash, and the image id.
		global::Albenor.Commons.Bundles.IAsyncResult<Texture> result = global::Albenor.Commons.Bundles.BundleResources.GetResources().LoadAssetAsync<Texture>(SteinResType.Image.ToString() + "/" + c2821_MarketTargetReceiveRespMessage.loginItem.imageId);
		result.OnCallback(delegate(global::Albenor.Commons.Bundles.IAsyncResult<Texture> r)
		{
			// On a load error, a warning with the image id and error text is logged and the
			// background stays unchanged.
			if (!string.IsNullOrEmpty(r.Error))
			{
				UnityEngine.Debug.LogWarningFormat("加载图片 [{0}] 失败.Error：{1}", new object[]
				{
					c2821_MarketTargetReceiveRespMessage.loginItem.imageId,
					r.Error
				});
				return;
			}
			this.mBgTexture.mainTexture = result.Result;
		});
	}

	/// <summary>
	/// A bipID of 0 means the current player's main bip id is used. Any earlier preview unit is
	/// removed first, so only one unit is held in txChar. If the parts include a wing or either
	/// weapon slot, a fresh role proto is built and filled from list by partType in place of the
	/// one from Create. Each of the three cases also gets its own position offset.
	/// </summary>
	public void Load3DCharacter(int bipID, List<ProtoCommon.RoleOutwardItem> list, int scale, int rewardType)
	{
		GameRolePlayer rolePlayer = RoleCharacter.GetInstance().RolePlayer;
		string text = rolePlayer.ViewData.MainBipId;
		SpriteProtoData spriteProtoData = SpriteProtoData.Create((bipID != 0) ? bipID.ToString() : text, list, false);
		if (this.txChar != null)
		{
			UIRenderTextureMngr.Instance().RemoveUnit(this.txChar);
			this.txChar = null;
		}
		bool flag = false;
		if (spriteProtoData.bodypartDic.ContainsKey("Wing"))
		{
			flag = true;
		}
		bool flag2 = false;
		if (spriteProtoData.bodypartDic.ContainsKey("L_Weapon") || spriteProtoData.bodypartDic.ContainsKey("R_Weapon"))
		{
			flag2 = true;
		}
		// Wing is checked first, so an outfit with both a wing and a weapon takes the wing path.
		if (flag)
		{
			SpriteProtoData spriteProtoData2 = SpriteProtoData.CreateRoleProtoData(false);
			for (int i = 0; i < list.Count; i++)
			{
				spriteProtoData2.bodypartDic[list[i].partType] = list[i].id.ToString();
			}
			this.txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spriteProtoData2);
		}
		else if (flag2)
		{
			SpriteProtoData spriteProtoData3 = SpriteProtoData.CreateRoleProtoData(false);
			for (int j = 0; j < list.Count; j++)
			{
				spriteProtoData3.bodypartDic[list[j].partType] = list[j].id.ToString();
			}
			this.txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spriteProtoData3);
		}
		else
		{
			this.txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spriteProtoData);
		}
		this.txChar.Enable();
		this.mTexture.mainTexture = this.txChar.texture;
		// A rewardType of 1 plays the named action with arguments 0 and 1; any other value plays
		// idle.
		if (rewardType == 1)
		{
			this.txChar.model.PlayerActionWithStr("wuqixuanzhuan", 0, 1);
		}
		else
		{
			this.txChar.model.AnimIdle();
		}
		// Subtracting the vector moves the model back along z, and because y is negative it also
		// raises the model. For example, the default case adds 0.5 to y and subtracts 47 from z.
		if (flag)
		{
			this.txChar.model.transform.position -= new Vector3(0f, -0.3f, 46.2f);
		}
		else if (flag2)
		{
			this.txChar.model.transform.position -= new Vector3(0f, 0f, 46.2f);
		}
		else
		{
			this.txChar.model.transform.position -= new Vector3(0f, -0.5f, 47f);
		}
		// scale is a percentage: 100 gives a model scale of 1.0, and 150 gives 1.5.
		this.txChar.model.SetModelScale((float)scale / 100f);
		// After the unit is created, its render camera is switched to perspective with a 50 degree
		// field of view.
		RenderTextureUnit renderTextureUnit = RenderTextureMngr.Instance().Get(this.txChar.Name);
		renderTextureUnit.camera.orthographic = false;
		renderTextureUnit.camera.fieldOfView = 50f;
	}

	/// <summary>
	/// Registers the guide only when step (3011, 4) is open; the guide is anchored on the model
	/// texture and calls GuideClose when it finishes.
	/// </summary>
	public void NewGuideEvent()
	{
		if (PlayerGuideManager.GetInstance().GuideIsOpen(3011, 4))
		{
			PlayerGuideManager.GetInstance().NewPlayerGuideEvent(this.mTexture.gameObject, new Action(this.GuideClose), 3011, 4);
		}
	}

	private void GuideClose()
	{
		base.SelfClose(null);
	}

	public override void OnStop(object param = null)
	{
	}

	public override void OnOpenBegin()
	{
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
	}

	/// <summary>
	/// Destroys the preview unit instead of removing it through the manager, then restores the UI
	/// hidden in OnStart.
	/// </summary>
	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		if (this.txChar != null)
		{
			this.txChar.Destroy();
			this.txChar = null;
		}
		if (this.mBgTexture != null)
		{
			this.mBgTexture = null;
		}
		SteinGUIManager.GetInstance().HideUIWhenDialog(false);
	}

	public void ClickClose()
	{
		base.SelfClose(null);
	}

	private UILabel mDesLbl;

	private UITexture mTexture;

	private UILabel mNameLbl;

	private UIRenderPreviewModel txChar;

	private GameObject mEffect;

	private GameObject mEffect1;

	private ParticleEffectProxy mTxEffPar;

	private ParticleEffectProxy mTxEffPar1;

	private UITexture mBgTexture;
}
