/*
 * List item for one TmlInfoItem. It shows the boss name, level, refresh text and its own preview
 * model. Clicking its texture requests the boss details with message 892 and passes the item to
 * module command 12, which stores it as the module's current entry.
 */
using System;
using ProtoTml;
using Albenor.Commons.Network;
using UnityEngine;

public class MonsterInfoItem : ASUIItemBase
{
	private UITexture mRoleTexture;

	private UILabel mLevelLabel;

	private UILabel mBossNameLabel;

	private UILabel mFreshTimeLabel;

	private UIRenderPreviewModel txChar;

	private TmlInfoItem mCurrentTMLInfo;

	public override void SetContentImpl(object content)
	{
		// Content that is not a TmlInfoItem leaves the labels and model as they were.
		this.mCurrentTMLInfo = (content as TmlInfoItem);
		if (this.mCurrentTMLInfo != null)
		{
			this.mBossNameLabel.text = this.mCurrentTMLInfo.bossName;
			this.mLevelLabel.text = this.mCurrentTMLInfo.bossLevel.ToString();
			// When refState is false, the text is string 49112, a space and refTime; when true,
			// string 49111 is shown alone.
			if (!this.mCurrentTMLInfo.refState)
			{
				this.mFreshTimeLabel.text = string.Format(ManualLangCommon.GetString(49112, false) + "{0}{1}", " ", this.mCurrentTMLInfo.refTime);
			}
			else
			{
				this.mFreshTimeLabel.text = ManualLangCommon.GetString(49111, false);
			}
			this.LoadModule(this.mCurrentTMLInfo.bipId, this.mCurrentTMLInfo.bodyParts);
			base.gameObject.SetActive(true);
		}
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		// Only label-type widgets are matched by name, so RoleInfoTexture is bound only if its
		// widget is assembled as a label.
		switch (widget.Type)
		{
		case SteinUIWidgetType.SUI_WIDGET_CONTAINER:
			break;
		case SteinUIWidgetType.SUI_WIDGET_LABEL:
		{
			string name = widget.widgetGo.name;
			if (name != null)
			{
				if (!(name == "RoleInfoTexture"))
				{
					if (!(name == "LevelLabel"))
					{
						if (!(name == "BossName"))
						{
							if (name == "FreshTime")
							{
								this.mFreshTimeLabel = widget.widgetGo.GetComponent<UILabel>();
							}
						}
						else
						{
							this.mBossNameLabel = widget.widgetGo.GetComponent<UILabel>();
						}
					}
					else
					{
						this.mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
					}
				}
				else
				{
					this.mRoleTexture = widget.widgetGo.GetComponent<UITexture>();
					UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(this.OnClickMonsterBtn);
				}
			}
			break;
		}
		}
	}

	private void OnClickMonsterBtn(GameObject go)
	{
		C0892_TmlBossInfoReqMessage c0892_TmlBossInfoReqMessage = new C0892_TmlBossInfoReqMessage();
		c0892_TmlBossInfoReqMessage.refGroupId = this.mCurrentTMLInfo.refGroupId;
		Notification message = GameServerHelper.GetInstance().GetMessage(892);
		message.SetData(c0892_TmlBossInfoReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
		SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineKillDevilOrder.MOUDLE_ID, 12, this.mCurrentTMLInfo);
	}

	/// <summary>
	/// Clears the texts and the held item; the preview render unit is kept for reuse.
	/// </summary>
	public override void ClearContent()
	{
		base.ClearContent();
		this.mBossNameLabel.text = string.Empty;
		this.mLevelLabel.text = string.Empty;
		this.mFreshTimeLabel.text = string.Empty;
		this.mCurrentTMLInfo = null;
	}

	/// <summary>
	/// Each item owns its own render unit. The 180 degree turn about y and the zoom scale are
	/// applied both after creation and after ChangeView.
	/// </summary>
	private void LoadModule(int bipid, string bodyparts)
	{
		SpriteProtoData spriteProtoData = SpriteProtoData.Create(bipid.ToString(), bodyparts);
		if (this.txChar == null)
		{
			this.txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spriteProtoData);
			this.txChar.Enable();
			this.mRoleTexture.mainTexture = this.txChar.texture;
			RenderTextureUnit renderTextureUnit = RenderTextureMngr.Instance().Get(this.txChar.Name);
			renderTextureUnit.camera.orthographicSize = 1.35f;
			this.txChar.model.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
			this.txChar.model.SetModelScale(this.mCurrentTMLInfo.zoom);
		}
		else
		{
			this.txChar.ChangeView(spriteProtoData.bipResName, spriteProtoData.bodypartDic);
			this.txChar.model.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
			this.txChar.model.SetModelScale(this.mCurrentTMLInfo.zoom);
		}
	}
}
