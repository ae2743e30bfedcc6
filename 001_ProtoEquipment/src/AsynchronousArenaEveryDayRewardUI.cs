/*
 * Shows the daily arena reward screen. The message passed to OnStart supplies the next rank and
 * both reward lists, and the current rank is read from the open main arena screen.
 * OnPostWidgetAssemble stores the labels and containers by GameObject name, ManualAssembleUI then
 * gives both containers the same loaded item prefab, and OnOpenComplete fills titles, tips and
 * lists.
 */
using UnityEngine;

public class AsynchronousArenaEveryDayRewardUI : ASteinUIBase
{
	private UILabel mCurRewardTitleLabel;

	private UILabel mNextRewardTitleLabel;

	private UILabel mNoCurRewardTipLabel;

	private UILabel mNoNextRewardTipLabel;

	private SUIContainerWidget mCurRewardContainer;

	private SUIContainerWidget mNextRewardContainer;

	private ProtoAsyncArena.C0414_AsyncArenaDailyRewardRespMessage DailyRewardInfo;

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
		// OnOpenComplete reads this message's fields directly, so the caller must pass the daily
		// reward response message.
		this.DailyRewardInfo = (param as ProtoAsyncArena.C0414_AsyncArenaDailyRewardRespMessage);
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		switch (name)
		{
		case "TitleLabel":
			this.mCurRewardTitleLabel = (widget as SUILableWidget).lable;
			return;
		case "NextTitleLabel":
			this.mNextRewardTitleLabel = (widget as SUILableWidget).lable;
			return;
		case "NoCurRewardTipLabel":
			this.mNoCurRewardTipLabel = (widget as SUILableWidget).lable;
			return;
		case "NoNextRewardTipLabel":
			this.mNoNextRewardTipLabel = (widget as SUILableWidget).lable;
			return;
		case "CurRewardContainer":
			this.mCurRewardContainer = (widget as SUIContainerWidget);
			return;
		case "NextRewardContainer":
			this.mNextRewardContainer = (widget as SUIContainerWidget);
			return;
		}
	}

	protected override void ManualAssembleUI()
	{
		// Uses the containers stored by OnPostWidgetAssemble, so it relies on widget assembly
		// having run first; one prefab serves both lists.
		GameObject prefab = base.Module.LoadGameObject("RewardItem");
		ArenaRewardItem prefab2 = SteinGeneralUtils.EnsureComponent<ArenaRewardItem>(prefab);
		this.mCurRewardContainer.SetPrefab(prefab2);
		this.mNextRewardContainer.SetPrefab(prefab2);
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		// UI id 0 is AsynchronousArenaMainUI in AsynchronousArenaModule, so this screen expects
		// the main screen to be open; that screen's rank, not the message, drives the current
		// title.
		int myCurRank = (base.Module.GetOpennedUi(0) as AsynchronousArenaMainUI).MyCurRank;
		if (myCurRank > 0)
		{
			// For rank 12 the text becomes the first string, then "(12", the second string and ")
			// :"; a rank of 0 or below gets a single fixed string instead.
			this.mCurRewardTitleLabel.text = string.Format("{0}({1}{2}) :", ManualLangCommon.GetString(350005, false), myCurRank, ManualLangCommon.GetString(350006, false));
		}
		else
		{
			this.mCurRewardTitleLabel.text = ManualLangCommon.GetString(53013, false);
		}
		// A next rank of 0 or below leaves the next title blank rather than formatting it.
		if (this.DailyRewardInfo.nextRank > 0)
		{
			this.mNextRewardTitleLabel.text = string.Format("{0}({1}{2}) :", ManualLangCommon.GetString(350007, false), this.DailyRewardInfo.nextRank, ManualLangCommon.GetString(350011, false));
		}
		else
		{
			this.mNextRewardTitleLabel.text = string.Empty;
		}
		// Each list either shows its tip text and leaves its container unfilled, or clears the tip
		// and fills the container.
		if (this.DailyRewardInfo.rewardItems.Count == 0)
		{
			this.mNoCurRewardTipLabel.text = ManualLangCommon.GetString(350016, false);
		}
		else
		{
			this.mNoCurRewardTipLabel.text = string.Empty;
			this.mCurRewardContainer.SetContents(this.DailyRewardInfo.rewardItems.ToArray(), -1);
		}
		if (this.DailyRewardInfo.nextRewardItems.Count == 0)
		{
			this.mNoNextRewardTipLabel.text = ManualLangCommon.GetString(350017, false);
		}
		else
		{
			this.mNoNextRewardTipLabel.text = string.Empty;
			this.mNextRewardContainer.SetContents(this.DailyRewardInfo.nextRewardItems.ToArray(), -1);
		}
		// Both containers are repositioned even when one of them was not filled.
		this.mCurRewardContainer.container.Reposition();
		this.mNextRewardContainer.container.Reposition();
	}

	public override void OnStop(object param = null)
	{
	}

	public void ClickOtherCloseUI()
	{
		base.SelfClose(null);
	}
}
