/*
 * Shows a cumulative login reward list with a detail area for the selected day. OnStart stores the
 * C2860 detail message, and ManualAssembleUI sets SignItem2 as the list prefab and subscribes
 * ContainInvoke to item events. OnOpenComplete fills the list, selects the first day that is still
 * pending or claimable, and hides the picture panel. ContainInvoke updates the day label, reward
 * name and 3D preview when the selection changes. RefreshGetted handles the C2861 claim reply: it
 * marks the claimed day, moves the selection to the next day, and shows the picture of the first
 * later day that has an image. mLastID is shared by these paths so that an item already selected
 * is not redrawn.
 */
using System;
using System.Collections.Generic;
using Albenor.Commons.Bundles;
using UnityEngine;

public class OperatingSign2UI : ASteinUIBase
{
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

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		switch (name)
		{
		case "Contain":
			this.mContain = (widget as ContainerWidget);
			break;
		case "Day":
			this.mDay = widget.widgetGo.GetComponent<UILabel>();
			widget.widgetGo.transform.parent.GetComponent<UISprite>().enabled = true;
			widget.widgetGo.transform.parent.GetComponent<UISprite>().spriteName = " ";
			break;
		case "RewardName":
			this.mRewardName = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "RewardType":
			this.mRewardType = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "model_texture":
			this.modelTexture = widget.widgetGo.GetComponent<UITexture>();
			break;
		case "character_rotate":
			this.characterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
			break;
		case "PicPanel":
			this.mPicPanel = widget.widgetGo;
			break;
		case "Matter":
			this.mTexture = widget.widgetGo.GetComponent<UITexture>();
			break;
		}
	}

	/// <summary>
	/// The message is only stored here. OnOpenComplete reads its itemList without a null check, so
	/// it must be set before the panel opens.
	/// </summary>
	public override void OnStart(object param = null)
	{
		this.mMsg2860 = (param as ProtoMarket.C2860_MarketLoginTotalDetailRespMessage);
	}

	public override void OnStop(object param = null)
	{
	}

	/// <summary>
	/// Maps baseItem.panelType to an index. No message or no base item gives 1, 0 gives 1, 2 gives
	/// 0, 4 gives 3, and 5 gives 70; 1, 3 or any other value falls through to 60.
	/// </summary>
	public int ParentUIIndex
	{
		get
		{
			if (this.mMsg2860 == null || this.mMsg2860.baseItem == null)
			{
				return 1;
			}
			switch (this.mMsg2860.baseItem.panelType)
			{
			case 0:
				return 1;
			case 1:
				break;
			case 2:
				return 0;
			case 3:
				return 60;
			case 4:
				return 3;
			default:
				if (this.mMsg2860.baseItem.panelType == 5)
				{
					return 70;
				}
				break;
			}
			return 60;
		}
	}

	/// <summary>
	/// Pairs the fixed value 72 with ParentUIIndex; for example, panelType 2 yields {72, 0}.
	/// </summary>
	public override int[] BackBgUI
	{
		get
		{
			return new int[]
			{
				72,
				this.ParentUIIndex
			};
		}
	}

	public override void OnOpenBegin()
	{
	}

	/// <summary>
	/// SetContents in OnOpenComplete depends on the prefab set here, and on ContainInvoke being
	/// subscribed so that item clicks reach this panel.
	/// </summary>
	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		SignItem2 signItem = SteinGeneralUtils.EnsureComponent<SignItem2>(base.Module.LoadGameObject("OPERATING_SIGN_ITEM2"));
		this.mContain.SetPrefab(signItem);
mContain.container.OnItemEvent += this.ContainInvoke;
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		this.mContain.SetContents(this.mMsg2860.itemList.ToArray(), -1);
mContain.container.Reposition();
		// The default selection is the last item. The loop picks the first item whose recvStatus
		// is 0 or 1; for example, statuses {2, 2, 1, 0} select index 2. An empty list leaves i at
		// -1.
		int i = this.mMsg2860.itemList.Count - 1;
		for (int j = 0; j < this.mMsg2860.itemList.Count; j++)
		{
			if (this.mMsg2860.itemList[j].recvStatus == 0 || this.mMsg2860.itemList[j].recvStatus == 1)
			{
				i = j;
				break;
			}
		}
		// Reset so the ContainInvoke call below is not skipped as a repeat selection.
		this.mLastID = -1;
		SignItem2 signItem = mContain.container.GetItem(i) as SignItem2;
		signItem.mBg.Set(true);
		// Event op 0 updates the detail area without opening tips.
		this.ContainInvoke(0, signItem);
		this.OnClickClosePic();
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		if (this.txChar != null)
		{
			UIRenderTextureMngr.Instance().RemoveUnit(this.txChar);
			this.txChar = null;
		}
	}

	/// <summary>
	/// eventOp 1 opens tips for the reward first. After that, a click on the item that is already
	/// selected returns early, so the detail labels and the model are not rebuilt.
	/// </summary>
	public void ContainInvoke(int eventOp, ASUIItemBase item)
	{
		SignItem2 signItem = item as SignItem2;
		ProtoMarket.MarketLoginTotalItem mTarget = signItem.mTarget;
		List<ItemCell> itemCell = CommonTools.GetItemCell(mTarget.rewardItem, true);
		if (eventOp == 1)
		{
			TipsUtils.OpenTips(TipsSource.None, itemCell[0]);
		}
		if (this.mLastID == signItem.id)
		{
			return;
		}
		this.mLastID = item.id;
		// Day numbers are shown one-based: item id 0 shows day 1.
		this.mDay.text = string.Format(ManualLangCommon.GetString(0x497, false), item.id + 1);
		this.mRewardName.text = itemCell[0].data.name;
		if (mTarget.shapeItem != null)
		{
			this.Load3DCharacter(mTarget.shapeItem.bipId, mTarget.shapeItem.outwardList, mTarget.shapeItem.scale, mTarget.shapeItem.rewardType);
		}
		else
		{
			// Without a shape item, the preview texture is hidden, but the earlier txChar unit is
			// kept until a later load or the panel closes.
			this.modelTexture.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Ignores replies for a different market. If no item's day matches the reply, num stays 0.
	/// </summary>
	public void RefreshGetted(object param)
	{
		if (param == null)
		{
			return;
		}
		ProtoMarket.C2861_MarketLoginTotalReceiveRespMessage c2861_MarketLoginTotalReceiveRespMessage = param as ProtoMarket.C2861_MarketLoginTotalReceiveRespMessage;
		if (this.mMsg2860.baseItem.marketId != c2861_MarketLoginTotalReceiveRespMessage.marketId)
		{
			return;
		}
		int num = 0;
		for (int i = 0; i < this.mContain.container.Count; i++)
		{
			SignItem2 signItem = mContain.container.GetItem(i) as SignItem2;
			if (signItem.mTarget.day == c2861_MarketLoginTotalReceiveRespMessage.loginTotalItem.day)
			{
				signItem.PlayGetted();
				num = i;
				break;
			}
		}
		// Starting right after the claimed item, this selects that next item and walks forward to
		// the first item with a shape image, then shows it. For example, claiming index 2 selects
		// index 3 and shows the first image found from index 3 onward.
		for (int j = num + 1; j < this.mContain.container.Count; j++)
		{
			SignItem2 signItem2 = mContain.container.GetItem(j) as SignItem2;
			if (j == num + 1)
			{
				this.ContainInvoke(0, signItem2);
			}
			if (signItem2.mTarget != null && signItem2.mTarget.shapeItem != null && !string.IsNullOrEmpty(signItem2.mTarget.shapeItem.imageId))
			{
				this.ShowPic(signItem2.mTarget);
				break;
			}
		}
	}

	/// <summary>
	/// Uses the same part selection as the show panel, but with a 44 degree field of view and the
	/// preview texture turned on. The rotate component is pointed at the model, starting at
	/// rotation 300 for wings and 150 otherwise. Every case moves the model back 46.2 on z, and the
	/// default case also raises it by 0.2.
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
		this.modelTexture.gameObject.SetActive(true);
		this.modelTexture.mainTexture = this.txChar.texture;
		this.txChar.model.SetModelScale((float)scale / 100f);
		RenderTextureUnit renderTextureUnit = RenderTextureMngr.Instance().Get(this.txChar.Name);
		renderTextureUnit.camera.orthographic = false;
		renderTextureUnit.camera.fieldOfView = 44f;
		this.characterRotate.target = this.txChar.model.transform;
		this.characterRotate.SetPerspectiveRotate();
		if (flag)
		{
			this.txChar.model.transform.position -= new Vector3(0f, 0f, 46.2f);
			this.characterRotate.SetRotate(300f, 0f);
		}
		else if (flag2)
		{
			this.txChar.model.transform.position -= new Vector3(0f, 0f, 46.2f);
			this.characterRotate.SetRotate(150f, 0f);
		}
		else
		{
			this.txChar.model.transform.position -= new Vector3(0f, -0.2f, 46.2f);
			this.characterRotate.SetRotate(150f, 0f);
		}
	}

	/// <summary>
	/// The panel is shown before the load finishes. The texture is assigned in the callback only if
	/// the UI at mUIIndex is still open, so a load that completes after closing is dropped.
	/// </summary>
	public void ShowPic(ProtoMarket.MarketLoginTotalItem target)
	{
		if (target == null || target.shapeItem == null || string.IsNullOrEmpty(target.shapeItem.imageId))
		{
			return;
		}
		this.mPicPanel.SetActive(true);
		global::Albenor.Commons.Bundles.IAsyncResult<Texture> result = global::Albenor.Commons.Bundles.BundleResources.GetResources().LoadAssetAsync<Texture>(SteinResType.Image.ToString() + "/" + target.shapeItem.imageId);
		result.OnCallback(delegate(global::Albenor.Commons.Bundles.IAsyncResult<Texture> r)
		{
			if (!string.IsNullOrEmpty(r.Error))
			{
				UnityEngine.Debug.LogWarningFormat("加载UI资源 [{0}] 失败.Error：{1}", new object[]
				{
					target.shapeItem.imageId,
					r.Error
				});
				return;
			}
			if (base.Module.GetOpennedUi(this.mUIIndex) == null)
			{
				return;
			}
			this.mTexture.mainTexture = r.Result;
		});
	}

	public void OnClickClosePic()
	{
		this.mPicPanel.SetActive(false);
	}

	private ContainerWidget mContain;

	private UILabel mDay;

	private UILabel mRewardName;

	private UILabel mRewardType;

	private UIRenderPreviewModel txChar;

	private UITexture modelTexture;

	private UI3DCharacterRotate characterRotate;

	private GameObject mPicPanel;

	private UITexture mTexture;

	/// <summary>
	/// -1 means nothing is selected yet, so the first ContainInvoke always runs fully.
	/// </summary>
	private int mLastID = -1;

	public ProtoMarket.C2860_MarketLoginTotalDetailRespMessage mMsg2860;
}
