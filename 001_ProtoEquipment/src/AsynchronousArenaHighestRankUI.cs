/*
 * Shows a pop-up with the arena ranks from a battle result message passed to OnStart.
 * OnPostWidgetAssemble stores widgets by name, and OnOpenComplete fills them and scales the window
 * in. Closing through OnConfirmClick leads OnCloseComplete to open the arena result screen with
 * the same message, but only while the current scene is the arena logic scene.
 */
using UnityEngine;

public class AsynchronousArenaHighestRankUI : ASteinUIBase
{
	private UILabel highestLabel;

	private UILabel curLabel;

	private UILabel rewardLabel;

	private UILabel changeLabel;

	private UIIcon rewardIcon;

	private UISprite framesprite;

	private UILabel itemcount;

	private GameObject mRewardGo;

	private ProtoAsyncArena.C0412_AsyncArenaBattleResultNotifyMessage ArenaBattleResultInfo;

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
		this.ArenaBattleResultInfo = (param as ProtoAsyncArena.C0412_AsyncArenaBattleResultNotifyMessage);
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
		case "highestLabel":
			this.highestLabel = (widget as SUILableWidget).lable;
			return;
		case "curLabel":
			this.curLabel = (widget as SUILableWidget).lable;
			return;
		case "changeLabel":
			this.changeLabel = (widget as SUILableWidget).lable;
			return;
		case "ItemCount":
			this.itemcount = (widget as SUILableWidget).lable;
			return;
		case "Frame":
			this.framesprite = widget.widgetGo.GetComponent<UISprite>();
			return;
		case "Icon":
			this.rewardIcon = widget.widgetGo.GetComponent<UIIcon>();
			return;
		case "rewardGo":
			this.mRewardGo = widget.widgetGo;
			return;
		}
	}

	protected override void ManualAssembleUI()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		// A rank of 0 or below is shown as a fixed replacement string rather than a number.
		this.highestLabel.text = ((this.ArenaBattleResultInfo.hisRank <= 0) ? ManualLangCommon.GetString(53013, false) : this.ArenaBattleResultInfo.hisRank.ToString());
		this.curLabel.text = ((this.ArenaBattleResultInfo.nowRank <= 0) ? ManualLangCommon.GetString(53013, false) : this.ArenaBattleResultInfo.nowRank.ToString());
		// The change is shown only when both ranks are positive; with hisRank 50 and nowRank 20 it
		// reads "30", and a nowRank larger than hisRank gives a negative value.
		if (this.ArenaBattleResultInfo.hisRank > 0 && this.ArenaBattleResultInfo.nowRank > 0)
		{
			this.changeLabel.text = (this.ArenaBattleResultInfo.hisRank - this.ArenaBattleResultInfo.nowRank).ToString();
		}
		else
		{
			this.changeLabel.text = string.Empty;
		}
		// Only the first entry of bestRewardItems is shown; a null or empty list hides the reward
		// object instead.
		if (this.ArenaBattleResultInfo.bestRewardItems != null && this.ArenaBattleResultInfo.bestRewardItems.Count > 0)
		{
			NGUITools.SetActive(this.mRewardGo, true);
			this.rewardIcon.IconID = this.ArenaBattleResultInfo.bestRewardItems[0].goodsBaseItem.commonItem.imageId;
			// The count text is the token type name, then "x", then the amount.
			this.itemcount.text = CommonTools.GetTokenTypeName(this.ArenaBattleResultInfo.bestRewardItems[0].rewardType) + "x" + this.ArenaBattleResultInfo.bestRewardItems[0].rewardNum;
		}
		else
		{
			NGUITools.SetActive(this.mRewardGo, false);
		}
		// The window starts at a tenth of its size and grows to full scale over 0.2 seconds;
		// setting the start from the current value makes the tween begin at 0.1.
		TweenScale tweenScale = SteinGeneralUtils.EnsureComponent<TweenScale>(base.gameObject);
		tweenScale.value = new Vector3(0.1f, 0.1f, 0.1f);
		tweenScale.SetStartToCurrentValue();
		TweenScale.Begin(base.gameObject, 0.2f, Vector3.one);
	}

	public override void OnStop(object param = null)
	{
	}

	public void OnConfirmClick()
	{
		base.SelfClose(null);
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		// UI id 3 is registered as ArenaResultUI in AsynchronousArenaModule; in any other scene
		// type nothing further opens.
		if (SteinSceneManager.GetInstance().CurSceneData.sceneType != SceneType.ArenaLogic)
		{
			return;
		}
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAsynchronousArena.MODULE_ID, 3, this.ArenaBattleResultInfo);
	}
}
