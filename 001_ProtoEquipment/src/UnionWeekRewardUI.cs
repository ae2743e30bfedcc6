/*
 * Shows a panel with a description and a picture taken from a C3506 response. The picture is
 * downloaded when pic is a URL, and otherwise loaded from the UIRes bundle path. Two buttons
 * request MSDK role info with flag 1 or 0. They do this only when the SDK type is TXWX and the
 * ePlatform_Weixin platform is installed. Otherwise they show a localized alert.
 */
using Msdk;
using Albenor.Commons.Bundles;
using System;
using UnityEngine;

public class UnionWeekRewardUI : ASteinUIBase
{
	private UILabel mDesc;

	private UITexture mTexture;

	public override string DefaultLayer => "main";

	public override string Displayer => "Main";

	public override UIAnimatorType OpenAnim => UIAnimatorType.Fade;

	public override void OnStart(object param = null)
	{
		ProtoGuild.C3506_GuildPlatformBlessBagRespMessage c3506_GuildPlatformBlessBagRespMessage = param as ProtoGuild.C3506_GuildPlatformBlessBagRespMessage;
		mDesc.text = c3506_GuildPlatformBlessBagRespMessage.content;
		// Downloaded pictures are applied only if both the texture and the mTexture widget still
		// exist when the callback runs.
		if (PictureDownloader.IsUrl(c3506_GuildPlatformBlessBagRespMessage.pic))
		{
			PictureDownloader.GetTexture(c3506_GuildPlatformBlessBagRespMessage.pic, delegate(Texture2D o)
			{
				if (o != null && mTexture != null)
				{
					mTexture.mainTexture = o;
				}
			});
			return;
		}
		// SteinResType.UIRes.ToString() gives the enum member name, so a pic of "a/b" loads
		// "UIRes/a/b".
		IAsyncResult<Texture> asyncResult = BundleResources.GetResources().LoadAssetAsync<Texture>(SteinResType.UIRes.ToString() + "/" + c3506_GuildPlatformBlessBagRespMessage.pic);
		asyncResult.OnCallback(delegate(IAsyncResult<Texture> r)
		{
			// Load errors are ignored. The texture is also skipped when this UI is no longer open,
			// so a load that finishes late does not touch a closed panel.
			if (!string.IsNullOrEmpty(r.Error))
			{
				return;
			}
			if (base.Module.GetOpennedUi(mUIIndex) == null)
			{
				return;
			}
			mTexture.mainTexture = r.Result;
		});
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name)
		{
		case "Close":
			UIEventListener.Get(widget.widgetGo).onClick = delegate
			{
				SelfClose();
			};
			break;
		case "Btn1":
			UIEventListener.Get(widget.widgetGo).onClick = delegate
			{
				// Btn1 and Btn2 differ only in the third argument, 1 here and 0 there. int.Parse
				// throws a FormatException if RoleId is not numeric.
				if (SDKConnecterRoot.SDKType != GameOperatorType.TXWX || !WGPlatform.Instance.WGIsPlatformInstalled(ePlatform.ePlatform_Weixin))
				{
					AlertHelper.Text(ManualLangCommon.GetString(1001032), 3f);
				}
				else
				{
					GameMainSocialManager.GetInstance().RequestMsdkRoleInfo(8, int.Parse(RoleCharacter.GetInstance().RolePlayer.RoleId), 1, string.Empty);
				}
			};
			break;
		case "Btn2":
			UIEventListener.Get(widget.widgetGo).onClick = delegate
			{
				if (SDKConnecterRoot.SDKType != GameOperatorType.TXWX || !WGPlatform.Instance.WGIsPlatformInstalled(ePlatform.ePlatform_Weixin))
				{
					AlertHelper.Text(ManualLangCommon.GetString(1001032), 3f);
				}
				else
				{
					GameMainSocialManager.GetInstance().RequestMsdkRoleInfo(8, int.Parse(RoleCharacter.GetInstance().RolePlayer.RoleId), 0, string.Empty);
				}
			};
			break;
		case "Texture":
			mTexture = widget.widgetGo.GetComponent<UITexture>();
			break;
		case "Desc":
			mDesc = widget.widgetGo.GetComponent<UILabel>();
			break;
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}

	public override void OnStop(object param = null)
	{
	}
}
