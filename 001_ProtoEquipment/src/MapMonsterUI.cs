/*
 * Runs the map monster screen. OnStart stores the C0891 monster list and hides the Activity UI.
 * OnOpenComplete builds the map tabs from the C0890 panel response that MapTitleInfoManager
 * caches, then fills the monster titles and auto-clicks the first one. Module commands drive the
 * rest: 10 requests another map's list with message 891, 11 replaces the monster list, 18 selects
 * a monster and loads its model, and 13 fills rewards from a C0892 response. OnClickChallenge
 * sends the 896 transfer for the selected group and closes the screens.
 */
using System.Collections.Generic;
using ProtoTml;
using Albenor.Commons.Network;
using UnityEngine;

public class MapMonsterUI : ASteinUIBase
{
	private ContainerWidget mMapContain;

	private ContainerWidget mMonsterContain;

	private ContainerWidget mRewardContain;

	private UIRenderPreviewModel txChar;

	private UITexture mRoleTexture;

	private UI3DCharacterRotate mCharacterRotate;

	private UILabel mChallengeDesLabel;

	private GameObject mChallengeBtn;

	private GameObject mDefeatObj;

	/// <summary>
	/// Monster list response given to OnStart; OnOpenComplete displays it.
	/// </summary>
	private C0891_TmlInfoRespMessage mMsg0891;

	/// <summary>
	/// refGroupId of the monster picked in OnClickMonster; OnClickChallenge sends it in the 896
	/// request.
	/// </summary>
	private int mCurrentSelectedId;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		switch (name)
		{
		case "TopGroup":
			this.mMonsterContain = (widget as ContainerWidget);
			return;
		case "MapGrid":
			this.mMapContain = (widget as ContainerWidget);
			return;
		case "Contain":
			this.mRewardContain = (widget as ContainerWidget);
			return;
		case "RoleTexture":
			this.mRoleTexture = widget.widgetGo.GetComponent<UITexture>();
			this.mCharacterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
			return;
		case "ChallengeDes":
			this.mChallengeDesLabel = widget.widgetGo.GetComponent<UILabel>();
			return;
		case "ChallengeBtn":
			this.mChallengeBtn = widget.widgetGo;
			return;
		case "Defeat":
			this.mDefeatObj = widget.widgetGo;
			return;
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		TopTitleItem topTitleItem = base.Module.LoadGameObject("TopTitleItem").AddComponent<TopTitleItem>();
		topTitleItem.AutoAssembleUI(false);
		this.mMonsterContain.SetPrefab(topTitleItem);
		KillMapItem killMapItem = base.Module.LoadGameObject("KillMapItem").AddComponent<KillMapItem>();
		killMapItem.AutoAssembleUI(false);
		this.mMapContain.SetPrefab(killMapItem);
		SimpleGoodsItem simpleGoodsItem = base.Module.LoadGameObject("GOODS_ITEM").EnsureComponent<SimpleGoodsItem>();
		simpleGoodsItem.AutoAssembleUI(false);
		this.mRewardContain.SetPrefab(simpleGoodsItem);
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

	public override bool FullScreen
	{
		get
		{
			return true;
		}
	}

	public override void OnStart(object param = null)
	{
		// A param that is not a C0891 response leaves mMsg0891 null.
		this.mMsg0891 = (param as C0891_TmlInfoRespMessage);
		SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, false);
	}

	public override UIAnimatorType OpenAnim
	{
		get
		{
			return UIAnimatorType.SCALE;
		}
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnStop(object param = null)
	{
		if (this.txChar != null)
		{
			UIRenderTextureMngr.Instance().RemoveUnit(this.txChar);
			this.txChar = null;
		}
		// All three lists are emptied so that a reopen starts without stale items.
		this.mMapContain.container.Clear();
		this.mMonsterContain.container.Clear();
		this.mRewardContain.container.Clear();
		SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, true);
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		// Map tabs come from the cached C0890 response, so AddMapTitleInfo must have run before
		// this screen opens; until then GetMapTitleInfo returns null.
		this.mMapContain.SetContents(MapTitleInfoManager.GetInstance().GetMapTitleInfo().uiItem.ToArray(), -1);
		this.mMapContain.container.Reposition();
		this.UpdateMapMonsterInfo(this.mMsg0891);
	}

	public void OnClickMapToggle(object param)
	{
		if (param == null)
		{
			return;
		}
		UiItem uiItem = param as UiItem;
		// Below limitLevel nothing is sent; KillMapItem shows the level alert for that case.
		if (RoleCharacter.GetInstance().Level >= uiItem.limitLevel)
		{
			C0891_TmlInfoReqMessage c0891_TmlInfoReqMessage = new C0891_TmlInfoReqMessage();
			c0891_TmlInfoReqMessage.groupId = uiItem.groupId;
			Notification message = GameServerHelper.GetInstance().GetMessage(891);
			message.SetData(c0891_TmlInfoReqMessage);
			GameServerHelper.GetInstance().SendMessage(message);
			return;
		}
	}

	public void OnClickClose()
	{
		this.SelfClose(null);
	}

	public void UpdateMapMonsterInfo(C0891_TmlInfoRespMessage msg)
	{
		this.mMonsterContain.SetContents(msg.tmlInfoItem.ToArray(), -1);
		this.mMonsterContain.container.Reposition();
		// The first monster title is clicked automatically, so its details show without user
		// input.
		if (this.mMonsterContain.container.Count > 0)
		{
			TopTitleItem topTitleItem = this.mMonsterContain.container.GetItem(0) as TopTitleItem;
			topTitleItem.OnClickTitleBtn(topTitleItem.gameObject);
		}
	}

	public void OnClickMonster(object param)
	{
		if (param == null)
		{
			return;
		}
		TmlInfoItem tmlInfoItem = param as TmlInfoItem;
		this.mCurrentSelectedId = tmlInfoItem.refGroupId;
		// When refState is true, the defeat marker replaces the challenge button.
		if (tmlInfoItem.refState)
		{
			this.mChallengeBtn.SetActive(false);
			this.mDefeatObj.SetActive(true);
		}
		else
		{
			this.mChallengeBtn.SetActive(true);
			this.mDefeatObj.SetActive(false);
		}
		this.LoadModule(tmlInfoItem.bipId, tmlInfoItem.bodyParts, tmlInfoItem.zoom);
	}

	/// <summary>
	/// Creates the render unit on the first call and afterwards only swaps the model. The camera's
	/// orthographic size of 1.35 is set once, at creation.
	/// </summary>
	private void LoadModule(int bipid, string bodyparts, float size)
	{
		SpriteProtoData spriteProtoData = SpriteProtoData.Create(bipid.ToString(), bodyparts);
		if (this.txChar == null)
		{
			this.txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(spriteProtoData);
			this.txChar.Enable();
			this.mRoleTexture.mainTexture = this.txChar.texture;
			RenderTextureUnit renderTextureUnit = RenderTextureMngr.Instance().Get(this.txChar.Name);
			renderTextureUnit.camera.orthographicSize = 1.35f;
		}
		else
		{
			this.txChar.ChangeView(spriteProtoData.bipResName, spriteProtoData.bodypartDic);
		}
		this.txChar.model.SetModelScale(size);
		this.mCharacterRotate.target = this.txChar.model.transform;
	}

	public void UpdateMonsterItemInfo(object param)
	{
		if (param == null)
		{
			return;
		}
		C0892_TmlBossInfoRespMessage c0892_TmlBossInfoRespMessage = param as C0892_TmlBossInfoRespMessage;
		// Rewards come from the C0892 response that module command 13 routes here.
		List<ItemCell> itemCell = CommonTools.GetItemCell(c0892_TmlBossInfoRespMessage.rewardList);
		this.mRewardContain.SetContents(itemCell.ToArray(), -1);
		this.mRewardContain.container.Reposition();
		// Shows remaining claims over the maximum: maxAwardNum 5 and curAwardNum 2 give 3/5.
		this.mChallengeDesLabel.text = string.Format(ManualLangCommon.GetString(49013, false) + "{0}/{1}", c0892_TmlBossInfoRespMessage.maxAwardNum - c0892_TmlBossInfoRespMessage.curAwardNum, c0892_TmlBossInfoRespMessage.maxAwardNum);
	}

	public void OnClickChallenge()
	{
		C0896_TmlTransferReqMessage c0896_TmlTransferReqMessage = new C0896_TmlTransferReqMessage();
		c0896_TmlTransferReqMessage.refGroupId = this.mCurrentSelectedId;
		Notification message = GameServerHelper.GetInstance().GetMessage(896);
		message.SetData(c0896_TmlTransferReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
		// After the transfer is sent, the Activity UI and this module's slot-0 screen, this
		// MapMonsterUI, are closed.
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, null);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineKillDevilOrder.MOUDLE_ID, 0, null);
	}
}
