/*
 * Full-screen tower panel filled from a C1530 response. It shows the tower name, layer progress,
 * remaining attempts, monster level, relation icons, rewards, extra rewards and the best-clearing
 * team's roles. While open, it subscribes to the team manager's IsInTeam event so the enter button
 * label follows team membership. The enter button branches on team state: inside a team it sends
 * C1531, otherwise it sends a C2601 team-list request for the panel's target. The help button
 * opens the help UI with the panel description.
 */
using Albenor.Commons.Network;
using LormeZa;
using UnityEngine;

public class HeartTowerUI : ASteinUIBase
{
	public override bool FullScreen
	{
		get
		{
			return true;
		}
	}

	public override string DefaultLayer {
		get {
			return "main";
		}
	}

	public override string Displayer {
		get {
			return "Main";
		}
	}

	#region UIWidget

	private ButtonWidget mHelpBtn;
	private UILabel mStageLabel;
	private UILabel mRemainTimeLabel;
	private ButtonWidget mGoBtn;
	private ButtonWidget mCloseBtn;
	private ContainerWidget mRelationContainer;
	private UILabel mGuideLabel;
	private ContainerWidget mRewardContainer;
	private ContainerWidget mExRewardContainer;
	private ContainerWidget mKingContainer;
	private UITable mInfoTable;
	private UILabel mEnterLabel;
	private UILabel mNameLabel;
	private UILabel mBestStageLabel;
	private UILabel mBestTimeLabel;
	private UILabel mMonsterLevelLabel;
	private UILabel mRelationDesc;
	private GameObject mBestInfo;

	#endregion

	/// <summary>
	/// The last response passed to OnStart. OnHelpClick and OnGoClick read it, so it must be set
	/// before those handlers run.
	/// </summary>
	private ProtoClimbTeam.C1530_ClimbTeamPanelRespMessage mPanelData;

	#region implemented abstract members of ASteinUIBase

	public override void OnOpenBegin ()
	{

	}

	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
		// Subscribed on open and removed in OnCloseComplete, so the handler does not touch labels
		// on a closed panel.
		TeamlistManager.GetInstance().IsInTeam += OnTeamStateChange;
	}

	public override void OnCloseComplete ()
	{
		base.OnCloseComplete ();
		TeamlistManager.GetInstance().IsInTeam -= OnTeamStateChange;
	}
	#endregion

	#region implemented abstract members of CSteinObject

	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch(widget.widgetGo.name)
		{
			case "HelpBtn":
				mHelpBtn = widget as ButtonWidget;
				break;
			case "stage":
				mStageLabel = (widget as SUILableWidget).lable;
				break;
			case "remainTimes":
				mRemainTimeLabel = (widget as SUILableWidget).lable;
				break;
			case "EnterBtn":
				mGoBtn = widget as ButtonWidget;
				break;
			case "relationTable":
				mRelationContainer = widget as ContainerWidget;
				break;
			case "GuideInfo":
				mGuideLabel = (widget as SUILableWidget).lable;
				break;
			case "AwardContain":
				mRewardContainer = widget as ContainerWidget;
				break;
			case "ExAwardContain":
				mExRewardContainer = widget as ContainerWidget;
				break;
			case "king_role_container":
				mKingContainer = widget as ContainerWidget;
				break;
			case "InfoTable":
				mInfoTable = widget.widgetGo.GetComponent<UITable>();
				break;
			case "enterLabel":
				mEnterLabel = (widget as SUILableWidget).lable;
				break;
			case "Name":
				mNameLabel = (widget as SUILableWidget).lable;
				break;
			case "floor":
				mBestStageLabel = (widget as SUILableWidget).lable;
				break;
			case "time":
				mBestTimeLabel = (widget as SUILableWidget).lable;
				break;
			case "relationDesc":
				mRelationDesc = (widget as SUILableWidget).lable;
				break;
			case "bestInfo":
				mBestInfo = widget.widgetGo;
				break;
			case "CloseBtn":
				mCloseBtn = widget as ButtonWidget;
				break;
			case "monsterLevel":
				mMonsterLevelLabel = (widget as SUILableWidget).lable;
				break;
			default:
				break;
		}
	}

	#endregion

	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
		// The reward prefab is shared by both reward containers, while the relation and role
		// containers each get their own item type.
		var item = Module.LoadGameObject("simple_goods_item").EnsureComponent<SimpleGoodsItem>();
		mRewardContainer.SetPrefab(item);
		mExRewardContainer.SetPrefab(item);

		var relationItem = Module.LoadGameObject("relationItem").EnsureComponent<HeartTower_RelationItem>();
		mRelationContainer.SetPrefab(relationItem);

		var role_item = Module.LoadGameObject("king_role_item").EnsureComponent<HeartTower_RoleItem>();
		mKingContainer.SetPrefab(role_item);
	}
	#region implemented abstract members of ASteinUIBase

	public override void OnStart (object param = null)
	{
		// A null parameter leaves every label as it was from the previous open.
		if (param != null)
		{
			RefreshPanelData(param as ProtoClimbTeam.C1530_ClimbTeamPanelRespMessage);
		}
	}

	#endregion

	void RefreshPanelData(ProtoClimbTeam.C1530_ClimbTeamPanelRespMessage msg)
	{
		mPanelData = msg;
		mNameLabel.text = mPanelData.name;
		// Prefixes an NGUI colour tag to "cur/max", for example curLayer 4 and maxLayer 10 give
		// "4/10".
		mStageLabel.text = string.Concat("[7b4051]" ,mPanelData.curLayer, "/", mPanelData.maxLayer);
		mEnterLabel.text = TeamlistManager.GetInstance().mInTeam == true ? ManualLangCommon.GetString(1000974) : ManualLangCommon.GetString(1000975);
		// Remaining attempts are maxCount minus curCount, for example maxCount 3 and curCount 1
		// are shown as 2 of 3.
		mRemainTimeLabel.text = string.Format(ManualLangCommon.GetString(1000973), (mPanelData.maxCount - mPanelData.curCount) ,mPanelData.maxCount);
		mMonsterLevelLabel.text = string.Format(ManualLangCommon.GetString(1000986) ,mPanelData.bestMonsterLevel);
		mRelationDesc.text = mPanelData.relationDesc;
		//Relations
		mRelationContainer.container.Clear();
		mRelationContainer.SetContents(mPanelData.iconItems.ToArray());
		mRelationContainer.container.Reposition();
		//Reward
		mRewardContainer.container.Clear();
		var rewards = CommonTools.GetItemCell(mPanelData.rewardItem);
		mRewardContainer.SetContents(rewards.ToArray());
		mRewardContainer.container.Reposition();
		//ExReward
		mExRewardContainer.container.Clear();
		var exrewards = CommonTools.GetItemCell(mPanelData.extraRewardItem);
		mExRewardContainer.container.SetContents(exrewards.ToArray(), -1);
		mExRewardContainer.container.Reposition();
		// Repositions the info table after the containers are refilled, because their sizes may
		// have changed.
		mInfoTable.Reposition();

		//Best
		var best_list = new System.Collections.Generic.List<HeartTower_BestItem>();
		// Every best role is paired with the same bestTitleItem; msg and mPanelData are the same
		// object at this point.
		for (var i = 0; i < msg.bestRoleItems.Count; i++) {
			var bestItem = new HeartTower_BestItem();
			bestItem.titleItem = mPanelData.bestTitleItem;
			bestItem.outWartItem = msg.bestRoleItems[i];
			best_list.Add(bestItem);
		}
		mKingContainer.container.Clear();
		mKingContainer.SetContents(best_list.ToArray());
		// HeartTower_RoleItem shows its empty placeholder for null content or a role of level 0.
		CommonTools.AddNullItemForContain(mKingContainer, 2);
		mKingContainer.container.Reposition();
		// The best-info block is shown only when at least one best role exists.
		mBestInfo.SetActive(best_list.Count > 0);
		mBestStageLabel.text = string.Format(ManualLangCommon.GetString(1000984) ,mPanelData.bestLayer);
		mBestTimeLabel.text = CommonTools.ConvertToHMS6(mPanelData.bestTime);
	}

	void OnTeamStateChange(bool inteam)
	{
		// Only the enter label reacts to team changes; the rest of the panel keeps the last
		// response.
		mEnterLabel.text = inteam == true ? ManualLangCommon.GetString(1000974) : ManualLangCommon.GetString(1000975);
	}

	#region Button Handler

	public void OnHelpClick()
	{
		HelpData data = new HelpData();
		data.setTitle(ManualLangCommon.GetString(319));
		data.setDes(mPanelData.desc);
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, data);
	}

	public void OnGoClick()
	{
		// Reads the current team state at click time instead of relying on the label, which could
		// lag behind it.
		bool inteam = TeamlistManager.GetInstance().mInTeam;
		if (inteam) {
			ProtoClimbTeam.C1531_ClimbTeamReqMessage req = new ProtoClimbTeam.C1531_ClimbTeamReqMessage();
			Notification notification = GameServerHelper.GetInstance().GetMessage(1531);
			notification.SetData(req);
			GameServerHelper.GetInstance().SendMessage(notification);
		} else {
			ProtoTeam.C2601_TeamListReqMessage req = new ProtoTeam.C2601_TeamListReqMessage();
			// The team-list request uses the panel's team target type and id to look up teams for
			// this activity.
			req.targetType = mPanelData.teamTargetType;
			req.targetId = mPanelData.teamTargetId;
			Notification notification = GameServerHelper.GetInstance().GetMessage(2601);
			notification.SetData(req);
			GameServerHelper.GetInstance().SendMessage(notification);
		}
	}

	public void OnCloseClick()
	{
		SelfClose();
	}

	#endregion
}

/// <summary>
/// Pairs the shared title with one role's outward data, forming the content object for a single
/// king-container cell.
/// </summary>
public class HeartTower_BestItem
{
	public ProtoTitle.TitleEffectItem titleItem;
	public ProtoClimbTeam.ClimbTeamOutwardItem outWartItem;
}
