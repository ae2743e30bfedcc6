/*
 * Runs the field boss panel. OnStart keeps the C4002 response and hides the Activity UI.
 * ManualAssembleUI sets the item prefabs, and OnOpenComplete lists the bosses whose level range
 * contains the player's level, then selects the first one. ChangeRightPanelInfo, which the
 * module's command 20 calls, fills the name, rewards, kill history, 3D model and branch lines for
 * one boss. OnBranchSelect records the chosen line in currentEliteBossLineID, and OnClickGoTo
 * sends it in the 4003 join request. OnStop releases the preview render unit and shows the
 * Activity UI again.
 */
using System;
using System.Collections.Generic;
using ProtoActivity;
using ProtoBuf;
using ProtoCommon;
using Albenor.Commons.Network;
using UnityEngine;

public class FieldBossUI : ASteinUIBase
{
	private ContainerWidget mBossContain;

	private ContainerWidget mRewardContain;

	private ContainerWidget mRewardContain2;

	private ContainerWidget mHistoryContain;

	private UILabel mDescLabel;

	private UILabel mAddressLabel;

	private GameObject mStateObj;

	private GameObject avatar;

	private UITexture modelTexture;

	private UI3DCharacterRotate characterRotate;

	private UIRenderPreviewModel txChar;

	/// <summary>
	/// Monster id of the boss shown on the right panel; OnClickGoTo sends it as mosterId.
	/// </summary>
	private string mBossID;

	private UILabel bossname;

	/// <summary>
	/// Boss currently shown, set by ChangeRightPanelInfo. LoadReadyInvoke, OnClickGoTo and
	/// OnBranchSelect read it, so a boss must have been shown before they run.
	/// </summary>
	private FieldBossMonsterInfoItem mBossInfo;

	/// <summary>
	/// Panel response passed to OnStart. OnOpenComplete, RefreshContain and OnHelpClick read it, so
	/// it must be set before the UI opens.
	/// </summary>
	private C4002_FieldBossPanelRespMessage mMsg4002;

	private ContainerWidget mBranchContainer;

	private UILabel mEliteDescLabel;

	private UILabel mLeaderDescLabel;

	private UILabel mtitle1Label;

	private UILabel mtitle2Label;

	private GameObject mReward2Obj;

	private GameObject mKilledFlag;

	private int mPage;

	private int mMaxPage;

	/// <summary>
	/// Line id of the branch picked in OnBranchSelect; it is the join line for bosses whose
	/// bossType is not 1.
	/// </summary>
	private int currentEliteBossLineID;

	/// <summary>
	/// Binds each assembled widget to a field by its GameObject name, so these names must match the
	/// prefab; widgets with other names are ignored. The Avatar case also adds a
	/// UI3DCharacterRotate, whose target Load3DCharacter later sets to the boss model.
	/// </summary>
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		switch (name)
		{
		case "Bosses":
			this.mBossContain = (widget as SUIContainerWidget);
			return;
		case "Contain":
			this.mRewardContain = (widget as SUIContainerWidget);
			return;
		case "Contain2":
			this.mRewardContain2 = (widget as SUIContainerWidget);
			return;
		case "RefreshList":
			this.mHistoryContain = (widget as ContainerWidget);
			return;
		case "Avatar":
			this.avatar = widget.widgetGo;
			this.modelTexture = widget.widgetGo.GetComponent<UITexture>();
			this.characterRotate = widget.widgetGo.AddComponent<UI3DCharacterRotate>();
			return;
		case "State":
			this.mStateObj = widget.widgetGo;
			return;
		case "BossIntroduce":
			this.mDescLabel = widget.widgetGo.GetComponent<UILabel>();
			return;
		case "BossName":
			this.bossname = widget.widgetGo.GetComponent<UILabel>();
			return;
		case "Address":
			this.mAddressLabel = widget.widgetGo.GetComponent<UILabel>();
			return;
		case "branchContainer":
			this.mBranchContainer = (widget as ContainerWidget);
			return;
		case "eliteDescLabel":
			this.mEliteDescLabel = (widget as SUILableWidget).lable;
			return;
		case "leaderDescLabel":
			this.mLeaderDescLabel = (widget as SUILableWidget).lable;
			return;
		case "Reward2":
			this.mReward2Obj = widget.widgetGo;
			return;
		case "Title (1)":
			this.mtitle1Label = (widget as SUILableWidget).lable;
			return;
		case "Title":
			this.mtitle2Label = (widget as SUILableWidget).lable;
			return;
		case "killedFlag":
			this.mKilledFlag = widget.widgetGo;
			return;
		}
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		// Subscribed here and removed in OnCloseComplete, so each open adds the handler exactly
		// once.
		this.mBranchContainer.container.OnItemEvent += this.OnBranchSelect;
		this.RefreshContain();
		// With no bosses in the response the method returns here, and the elite and leader
		// description labels are left unset.
		int count = this.mMsg4002.bossList.Count;
		if (count <= 0)
		{
			return;
		}
		bool flag = false;
		// RefreshContain added only in-range bosses. If any boss matches the player's level, the
		// container holds at least one item and the first is selected. If none matches, the
		// container is empty and the fallback below does nothing.
		for (int i = 0; i < count; i++)
		{
			if (this.mMsg4002.bossList[i].minRoleLevel <= RoleCharacter.GetInstance().Level && this.mMsg4002.bossList[i].maxRoleLevel >= RoleCharacter.GetInstance().Level)
			{
				flag = true;
				(this.mBossContain.container.GetItem(0) as FieldBossInfoItem).OnClickSelect();
				break;
			}
		}
		if (!flag && this.mBossContain.container.Count > 0)
		{
			(this.mBossContain.container.GetItem(0) as FieldBossInfoItem).OnClickSelect();
		}
		// The localized format receives the owned and total reward counts, and the server's boss
		// info text follows on a new line.
		this.mEliteDescLabel.text = string.Format(ManualLangCommon.GetString(1000899, false), this.mMsg4002.haveEliteRewardTimes, this.mMsg4002.allEliteRewardTimes) + "\n" + this.mMsg4002.eliteBossInfo;
		this.mLeaderDescLabel.text = string.Format(ManualLangCommon.GetString(1000994, false), this.mMsg4002.haveLeaderGuildRewardTimes, this.mMsg4002.allLeaderGuildRewardTimes) + "\n" + this.mMsg4002.leaderBossInfo;
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		this.mBranchContainer.container.OnItemEvent -= new ASUIItemBase.ItemEventDele(this.OnBranchSelect);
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
		// Without a parameter the Activity UI stays visible and mMsg4002 keeps its previous value.
		if (param == null)
		{
			return;
		}
		// Hides the Activity module's UI while this full-screen panel is open; OnStop shows it
		// again.
		SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, false);
		this.mMsg4002 = (param as C4002_FieldBossPanelRespMessage);
	}

	public override void OnStop(object param = null)
	{
		// Releases the preview unit so that the next Load3DCharacter call creates a new one.
		if (this.txChar != null)
		{
			UIRenderTextureMngr.Instance().RemoveUnit(this.txChar);
			this.txChar = null;
		}
		SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineActivity.MODULE_ID, 0, true);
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

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		// One goods item prefab serves both reward containers.
		FieldBossInfoItem bossItem = base.Module.LoadGameObject("FieldBossItem").EnsureComponent<FieldBossInfoItem>();
		bossItem.SetModule(24);
		this.mBossContain.SetPrefab(bossItem);
		SimpleGoodsItem goodsItem = base.Module.LoadGameObject("GOODS_ITEM").EnsureComponent<SimpleGoodsItem>();
		this.mRewardContain.SetPrefab(goodsItem);
		this.mRewardContain2.SetPrefab(goodsItem);
		FieldBossHistoryItem historyItem = base.Module.LoadGameObject("FieldBossHistoryItem").EnsureComponent<FieldBossHistoryItem>();
		this.mHistoryContain.SetPrefab(historyItem);
		BranchItem branchItem = base.Module.LoadGameObject("BranchItem").EnsureComponent<BranchItem>();
		this.mBranchContainer.SetPrefab(branchItem);
	}

	public void ChangeRightPanelInfo(object param)
	{
		this.mBossInfo = (param as FieldBossMonsterInfoItem);
		this.mBossID = this.mBossInfo.mosterId;
		this.bossname.text = this.mBossInfo.mosterName;
		this.mDescLabel.text = this.mBossInfo.bossDesc;
		this.mAddressLabel.text = this.mBossInfo.sceneName;
		this.mtitle1Label.text = ((this.mBossInfo.bossType != 1) ? ManualLangCommon.GetString(1000901, false) : ManualLangCommon.GetString(1000902, false));
		this.mtitle2Label.text = ((this.mBossInfo.bossType != 1) ? ManualLangCommon.GetString(1000903, false) : ManualLangCommon.GetString(1000900, false));
		this.mHistoryContain.container.Clear();
		this.mHistoryContain.SetContents(this.mBossInfo.killInfo.ToArray(), -1);
		this.mHistoryContain.container.Reposition();
		List<ItemCell> list = null;
		// The first reward container shows guildRewardList for type 1 and rewardList for any other
		// type. The second container below shows the other list, so each list appears in one of
		// the two.
		if (this.mBossInfo.bossType == 1)
		{
			list = CommonTools.GetItemCell(this.mBossInfo.guildRewardList);
		}
		else
		{
			list = CommonTools.GetItemCell(this.mBossInfo.rewardList);
		}
		this.mRewardContain.container.Clear();
		if (list != null)
		{
			// Type 1 rewards wrap at 4 per line. For NGUI's UIGrid, 0 removes the limit, so other
			// types lay out in one unbroken row or column.
			if (this.mBossInfo.bossType == 1)
			{
				this.mRewardContain.GetComponent<UIGrid>().maxPerLine = 4;
			}
			else
			{
				this.mRewardContain.GetComponent<UIGrid>().maxPerLine = 0;
			}
			this.mRewardContain.SetContents(list.ToArray(), -1);
		}
		this.mRewardContain.container.Reposition();
		// Scroll views are reset so a newly shown boss's rewards start at the beginning rather
		// than at the previous scroll offset.
		UIScrollView componentInParent = this.mRewardContain.container.GetComponentInParent<UIScrollView>();
		if (componentInParent != null)
		{
			componentInParent.ResetPosition();
		}
		if (this.mBossInfo.bossType == 1)
		{
			list = CommonTools.GetItemCell(this.mBossInfo.rewardList);
		}
		else
		{
			list = CommonTools.GetItemCell(this.mBossInfo.guildRewardList);
		}
		this.mRewardContain2.container.Clear();
		if (list != null)
		{
			this.mRewardContain2.SetContents(list.ToArray(), -1);
		}
		this.mRewardContain2.container.Reposition();
		// The second reward block is hidden when its list produced no items.
		NGUITools.SetActive(this.mReward2Obj, this.mRewardContain2.container.Count > 0);
		UIScrollView componentInParent2 = this.mRewardContain2.container.GetComponentInParent<UIScrollView>();
		if (componentInParent2 != null)
		{
			componentInParent2.ResetPosition();
		}
		// outwardRate is a percentage, so 150 gives a body size of 1.5.
		this.Load3DCharacter(this.mBossInfo.bipId, this.mBossInfo.outwardList, (float)this.mBossInfo.outwardRate / 100f);
		NGUITools.SetActive(this.mLeaderDescLabel.gameObject, this.mBossInfo.bossType == 1);
		NGUITools.SetActive(this.mEliteDescLabel.gameObject, this.mBossInfo.bossType != 1);
		this.mBranchContainer.container.Clear();
		// Branch items are added in lineIdItems order. OnBranchSelect relies on this when it
		// indexes lineIdItems by container position.
		this.mBranchContainer.SetContents(this.mBossInfo.lineIdItems.ToArray(), -1);
		this.mBranchContainer.container.Reposition();
		// The killed flag first follows the first line, where status 2 shows it. lineIdItems must
		// hold at least one entry for this index.
		NGUITools.SetActive(this.mKilledFlag, this.mBossInfo.lineIdItems[0].status == 2);
		bool active = RoleCharacter.GetInstance().Level < this.mBossInfo.minRoleLevel || RoleCharacter.GetInstance().Level > this.mBossInfo.maxRoleLevel;
		NGUITools.SetActive(this.mBranchContainer.widgetGo, !active && this.mBossInfo.bossType != 1);
		// Clicks the first branch item, if there is one, so the list starts with it selected.
		BranchItem branchItem = this.mBranchContainer.container.GetItem(0) as BranchItem;
		if (branchItem != null)
		{
			branchItem.OnClickSelect(null);
		}
	}

	public void OnClickClose()
	{
		this.SelfClose(null);
	}

	public void OnClickGoTo()
	{
		C4003_FieldBossJoinReqMessage c4003_FieldBossJoinReqMessage = new C4003_FieldBossJoinReqMessage();
		c4003_FieldBossJoinReqMessage.mosterId = this.mBossID;
		c4003_FieldBossJoinReqMessage.lineId = ((this.mBossInfo.bossType != 1) ? this.currentEliteBossLineID : 1);
		Notification message = GameServerHelper.GetInstance().GetMessage(4003);
		message.SetData(c4003_FieldBossJoinReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	/// <summary>
	/// Creates the preview render unit on first use. Later calls reuse it and swap in the new
	/// bipResName and bodypartDic through ChangeView.
	/// </summary>
	private void Load3DCharacter(int bipResId, List<RoleOutwardItem> list, float bodySize)
	{
		SpriteProtoData protoParam = SpriteProtoData.Create(bipResId.ToString(), list, false);
		if (this.txChar == null)
		{
			this.txChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(protoParam);
			this.txChar.OnLoadReadyInvoke = new SteinSimpleDele(this.LoadReadyInvoke);
			this.txChar.Enable();
			this.modelTexture.mainTexture = this.txChar.texture;
			// Subtracting (-0.2, 0, 0) moves the new model 0.2 units along positive x. This
			// happens only when the unit is created.
			this.txChar.model.transform.position -= new Vector3(-0.2f, 0f, 0f);
		}
		else
		{
			this.txChar.ChangeView(protoParam.bipResName, protoParam.bodypartDic);
		}
		this.txChar.model.SetModelScale(bodySize);
		// Called directly and also registered as OnLoadReadyInvoke, so the scale applies whether
		// the model is ready now or loads later.
		this.LoadReadyInvoke();
		this.characterRotate.target = this.txChar.model.transform;
	}

	/// <summary>
	/// Sets the model root's scale to outwardRate/100 (120 gives 1.2) and resets each direct child
	/// to scale one, so only the root carries the size.
	/// </summary>
	private void LoadReadyInvoke()
	{
		if (this.txChar.model != null)
		{
			this.txChar.model.transform.localScale = UnityEngine.Vector3.one * (float)this.mBossInfo.outwardRate / 100f;
			foreach (Transform transform in this.txChar.model.transform)
			{
				transform.localScale = UnityEngine.Vector3.one;
			}
		}
	}

	public void RefreshContain()
	{
		// The list is hidden while it is rebuilt and shown again after Reposition.
		NGUITools.SetActive(this.mBossContain.widgetGo, false);
		this.mBossContain.container.Clear();
		for (int i = 0; i < this.mMsg4002.bossList.Count; i++)
		{
			// Both bounds are inclusive. With minRoleLevel 30 and maxRoleLevel 39, player levels
			// 30 through 39 see the boss.
			if (RoleCharacter.GetInstance().Level >= this.mMsg4002.bossList[i].minRoleLevel && RoleCharacter.GetInstance().Level <= this.mMsg4002.bossList[i].maxRoleLevel)
			{
				this.mBossContain.container.AddItem(this.mMsg4002.bossList[i]);
			}
		}
		this.mBossContain.container.Reposition();
		NGUITools.SetActive(this.mBossContain.widgetGo, true);
	}

	public void OnHelpClick()
	{
		// The title is localized string 319, and the body is the server-sent playingMethod text.
		HelpData helpData = new HelpData();
		helpData.setTitle(ManualLangCommon.GetString(319, false));
		helpData.setDes(this.mMsg4002.playingMethod);
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, helpData);
	}

	private void OnBranchSelect(int eventOp, ASUIItemBase item)
	{
		// Only child-selection events are handled; other item events are ignored.
		if (eventOp != (int)ItemEventType.ChildSelected)
		{
			return;
		}
		// Visits every branch item: the one equal to the clicked item is selected and all others
		// are cleared.
		for (int i = 0; i < this.mBranchContainer.container.Count; i++)
		{
			BranchItem branchItem = this.mBranchContainer.container.GetItem(i) as BranchItem;
			if (branchItem.Equals(item))
			{
				branchItem.SetSelect(true);
				this.currentEliteBossLineID = branchItem.LineID;
				NGUITools.SetActive(this.mKilledFlag, this.mBossInfo.lineIdItems[i].status == 2);
			}
			else
			{
				branchItem.SetSelect(false);
			}
		}
	}
}
