/*
 * Shows the team battle ranking board from a C1620_TeamBattleRoleRankRespMessage passed to
 * OnStart. OnPostWidgetAssemble caches widgets by their GameObject name. ManualAssembleUI then
 * gives the rank container the WaterContentItem prefab. OnStart copies the player's own rank into
 * WaterManager.mBosrdRank before filling the container. The order matters because each
 * WaterContentItem reads that field while its content is set, to mark the player's own row.
 */
using System;
using ProtoTeamBattle;
using UnityEngine;


public class WaterBoardUI : ASteinUIBase
{
	private GameObject mBaseTitleGo;

	private UIScrollView mScrollView;

	private ContainerWidget mBaseTitleContainer;

	private UIScrollView mLevelContentScrollview;

	private GameObject mLevelContentItemgGo;

	private UILabel mRankLabel;

	private UILabel mLevelLabel;

	private UILabel mKill;

	private UILabel mTopTitleGo;

	private GameObject mTopTitleRoot;

	private GameObject mLevelAndRankgo;

	private UILabel tipLabel;

	public GameObject mOneTwoThree;

	private GameObject NoRank;

	private C1620_TeamBattleRoleRankRespMessage pmsg;

	private Vector3 mFirstTitlePos = new Vector3(-285f, 235f, 0f);

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		// Widgets are matched by GameObject name, so renaming a node in the prefab leaves the
		// matching field unassigned.
		switch (widget.widgetGo.name)
		{
		case "BaseTitleItem":
			this.mBaseTitleGo = widget.widgetGo;
			this.mBaseTitleGo.SetActive(false);
			break;
		case "TitleGroup":
			this.mScrollView = widget.widgetGo.GetComponent<UIScrollView>();
			break;
		case "Rank":
			this.mRankLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Score":
			this.mLevelLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "Kill":
			this.mKill = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "ContentGroup":
			this.mLevelContentScrollview = widget.widgetGo.GetComponent<UIScrollView>();
			break;
		case "ContentItem":
			this.mLevelContentItemgGo = widget.widgetGo;
			break;
		case "TopTitle":
			this.mTopTitleGo = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "RightPart":
			this.mTopTitleRoot = widget.widgetGo;
			break;
		case "BottomLeft":
			this.mLevelAndRankgo = widget.widgetGo;
			break;
		case "TitleTab":
			this.mBaseTitleContainer = (widget as ContainerWidget);
			break;
		// Both "TitleTab" and "ContentGird" write mBaseTitleContainer, so whichever is assembled
		// later is the one that gets used.
		case "ContentGird":
			this.mBaseTitleContainer = (widget as ContainerWidget);
			break;
		case "tipLabel":
			this.tipLabel = widget.GetComponent<UILabel>();
			// The tip label is kept in place but made fully transparent instead of being
			// deactivated.
			this.tipLabel.alpha = 0f;
			break;
		case "NoRank":
			this.NoRank = widget.widgetGo;
			this.NoRank.SetActive(false);
			break;
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		// This relies on mBaseTitleContainer having already been set by OnPostWidgetAssemble,
		// because the container receives the row prefab here.
		WaterContentItem waterContentItem = SteinGeneralUtils.EnsureComponent<WaterContentItem>(base.Module.LoadGameObject("WaterContentItem"));
		this.mBaseTitleContainer.SetPrefab(waterContentItem);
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

	public override void OnStart(object param = null)
	{
		// The param is cast with "as", so any other type gives null, and the next line's
		// pmsg.myRank access then throws.
		this.pmsg = (param as C1620_TeamBattleRoleRankRespMessage);
		WaterManager.GetInst().mBosrdRank = this.pmsg.myRank;
		// A rank of zero or less hides the rank label, although its text is still written below.
		this.mRankLabel.gameObject.SetActive(this.pmsg.myRank > 0);
		// "[524e66]" is an NGUI inline color tag that precedes the localized caption; for example,
		// myRank 5 gives the tag, the caption, then "5".
		this.mRankLabel.text = "[524e66]" + ManualLangCommon.GetString(1000616, false) + this.pmsg.myRank;
		this.mLevelLabel.text = "[524e66]" + ManualLangCommon.GetString(95219, false) + this.pmsg.score;
		this.mKill.text = "[524e66]" + ManualLangCommon.GetString(95220, false) + this.pmsg.winNum;
		// The "no rank" placeholder appears only when the server sent an empty item list.
		this.NoRank.SetActive(this.pmsg.rankItems.Count <= 0);
		this.mBaseTitleContainer.SetContents(this.pmsg.rankItems.ToArray(), -1);
		// Reposition runs after SetContents so that the grid lays out the newly created rows.
		this.mBaseTitleContainer.container.Reposition();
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
	}

	public void OnClickClose()
	{
		this.SelfClose(null);
	}
}
