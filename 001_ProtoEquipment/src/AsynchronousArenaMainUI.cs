/*
 * Drives the main asynchronous arena screen. It shows rank, power, challenge count, opponent list
 * and the double reward toggle from the list response passed to OnStart, and it sends the arena
 * requests behind its buttons. AsynchronousArenaModule calls UpdateOpponentRobots and
 * RefreshChallengeNum on the open instance, and AsynchronousArenaEveryDayRewardUI reads the public
 * MyCurRank. After each use the refresh button is disabled for a five second countdown driven by a
 * SteinTimer, which OnStop stops. Opening also opens a chat UI with this screen as its parameter,
 * and OnStop closes it again.
 */
using ProtoAsyncArena;
using System;
using System.Text;
using UnityEngine;

public class AsynchronousArenaMainUI : ASteinUIBase
{
	private UILabel mMyRankLabel;

	private UILabel mMyPowerLabel;

	private UILabel mMyChallengeNumLabel;

	private ContainerWidget mRobotsContainer;

	private C0411_AsyncArenaListRespMessage ArenaListRespMsg;

	/// <summary>
	/// Public so the daily reward screen can read the rank; it is set in OnStart from the list
	/// response.
	/// </summary>
	public int MyCurRank;

	private UISprite mdoubleConsumeIcon;

	private UILabel mDoubleConsumeNumLbl;

	/// <summary>
	/// Local state of the double reward toggle; it starts from the response's type field and flips
	/// on each DoubleBtnOnClick.
	/// </summary>
	private bool selectDoubleReward;

	private GameObject mDoubleSelectObj;

	private GameObject mDoubleRewardObj;

	private GameObject mAddBtn;

	private GameObject mAddTip;

	private UIButton mChangeBtn;

	private UILabel mChangeLabel;

	/// <summary>
	/// Countdown for the refresh button; null until the first refresh and again after OnStop.
	/// </summary>
	private SteinTimer mChangeCDTimer;

	private CommonCurrencyHelper currencyHelper;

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
		this.ArenaListRespMsg = (param as C0411_AsyncArenaListRespMessage);
		this.MyCurRank = this.ArenaListRespMsg.rank;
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
		case "MyRankLabel":
			this.mMyRankLabel = (widget as SUILableWidget).lable;
			return;
		case "MyPowerLabel":
			this.mMyPowerLabel = (widget as SUILableWidget).lable;
			return;
		case "ChallengeNumLabel":
			this.mMyChallengeNumLabel = (widget as SUILableWidget).lable;
			return;
		case "doubleConsumeNum":
			this.mDoubleConsumeNumLbl = (widget as SUILableWidget).lable;
			return;
		case "ModelContainer":
			this.mRobotsContainer = (widget as SUIContainerWidget);
			return;
		case "doubleSelectSpt":
			this.mDoubleSelectObj = widget.widgetGo;
			return;
		case "doubleReward":
			this.mDoubleRewardObj = widget.widgetGo;
			return;
		case "doubleConsumeIcon":
			this.mdoubleConsumeIcon = widget.widgetGo.GetComponent<UISprite>();
			return;
		case "AddButton":
			this.mAddBtn = widget.widgetGo;
			return;
		case "AddTip":
			this.mAddTip = widget.widgetGo;
			return;
		case "ChangeButton":
			this.mChangeBtn = widget.widgetGo.GetComponent<UIButton>();
			return;
		case "ChangeLabel":
			this.mChangeLabel = (widget as SUILableWidget).lable;
			return;
		case "money_component":
			// Adds the currency helper component, which OnOpenComplete then initialises.
			this.currencyHelper = widget.widgetGo.AddComponent<CommonCurrencyHelper>();
			return;
		}
	}

	protected override void ManualAssembleUI()
	{
		GameObject prefab = base.Module.LoadGameObject("OpponentItem");
		OpponentItem prefab2 = SteinGeneralUtils.EnsureComponent<OpponentItem>(prefab);
		this.mRobotsContainer.SetPrefab(prefab2);
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
		this.currencyHelper.Init();
		// Puts the refresh button in its enabled state with its normal caption; this path starts
		// no timer.
		this.SetChangeBtn(true);
		// Ranks of 1 and above go into a format string; a rank of 0 or below uses a separate fixed
		// string.
		if (this.ArenaListRespMsg.rank >= 1)
		{
			this.mMyRankLabel.text = string.Format(ManualLangCommon.GetString(1001125, false), this.ArenaListRespMsg.rank);
		}
		else
		{
			this.mMyRankLabel.text = ManualLangCommon.GetString(1001126, false);
		}
		this.mMyPowerLabel.text = ManualLangCommon.GetString(350003, false) + ":" + RoleCharacter.GetInstance().RolePlayer.GetAtt(18);
		// Shown as "curNum/maxNum", for example "3/5".
		this.mMyChallengeNumLabel.text = this.ArenaListRespMsg.curNum + "/" + this.ArenaListRespMsg.maxNum;
		// The add button and the tip exclude each other: the button appears only when a purchase
		// cost exists.
		this.mAddBtn.SetActive(this.ArenaListRespMsg.buyNumTokenItem != null);
		this.mAddTip.SetActive(this.ArenaListRespMsg.buyNumTokenItem == null);
		this.mRobotsContainer.SetContents(this.ArenaListRespMsg.spriteDataItem.ToArray(), -1);
		this.mRobotsContainer.container.Reposition();
		// Also copies the rank into the shared ArenaInfoManager.
		ArenaInfoManager.GetInstance().mCurRank = this.MyCurRank;
		NGUITools.SetActive(this.mDoubleRewardObj, this.ArenaListRespMsg.showDouble);
		// A type of 0 means the double reward is off and any other value turns it on, the same
		// convention DoubleBtnOnClick sends back.
		if (this.ArenaListRespMsg.showDouble)
		{
			NGUITools.SetActive(this.mDoubleRewardObj, true);
			CommonTools.SetTokenTypeSmallIcon(this.mdoubleConsumeIcon, this.ArenaListRespMsg.tokenItem.tokenType);
			this.mDoubleConsumeNumLbl.text = Convert.ToString(this.ArenaListRespMsg.tokenItem.tokenValue);
			if (this.ArenaListRespMsg.type == 0)
			{
				this.selectDoubleReward = false;
				this.mDoubleSelectObj.SetActive(false);
			}
			else
			{
				this.selectDoubleReward = true;
				this.mDoubleSelectObj.SetActive(true);
			}
		}
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7, this);
		// Must follow SetContents, because the guide attaches to the last opponent item in the
		// filled container.
		this.NewPlayGuideEvent();
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSkillUnLock.MODULE_ID, 1, null);
	}

	private void NewPlayGuideEvent()
	{
		// While guide 1010 step 4 is active, the last opponent item becomes the guide's target and
		// click action; with no opponents the guide is removed instead.
		if (PlayerGuideManager.GetInstance().GuideIsOpen(1010, 4))
		{
			if (this.mRobotsContainer.container.Count <= 0)
			{
				PlayerGuideManager.GetInstance().RemovePlayerGuideByIndex(1010);
				return;
			}
			SUIItemContainer wrapContainer = this.mRobotsContainer.container;
			ASUIItemBase item = wrapContainer.GetItem(this.mRobotsContainer.container.Count - 1);
			OpponentItem opponentItem = item as OpponentItem;
			PlayerGuideManager.GetInstance().NewPlayerGuideEvent(opponentItem.gameObject, new Action(opponentItem.ClickThisOpponentItem), 1010, 4);
		}
	}

	public void UpdateOpponentRobots(C0413_AsyncArenaRefRespMessage RefMsg)
	{
		this.mRobotsContainer.SetContents(RefMsg.spriteDataItem.ToArray(), -1);
		this.mRobotsContainer.container.Reposition();
	}

	public void RefreshChallengeNum(C0416_AsyncArenaBuyNumRespMessage msg)
	{
		if (msg == null)
		{
			return;
		}
		// The change in curNum is added to maxNum as well, so with 2/5 shown and a response curNum
		// of 3 the label becomes 3/6; a null message changes nothing.
		int num = msg.curNum - this.ArenaListRespMsg.curNum;
		this.ArenaListRespMsg.curNum = msg.curNum;
		this.ArenaListRespMsg.maxNum += num;
		this.mMyChallengeNumLabel.text = this.ArenaListRespMsg.curNum + "/" + this.ArenaListRespMsg.maxNum;
		// Uses the same button and tip rule as on open, taking the cost from the purchase
		// response.
		this.mAddBtn.SetActive(msg.buyNumTokenItem != null);
		this.mAddTip.SetActive(msg.buyNumTokenItem == null);
	}

	/// <summary>
	/// Sends an empty request with message id 414; this class does not open the reward screen
	/// itself.
	/// </summary>
	private void DailyRewardReqMessage()
	{
		C0414_AsyncArenaDailyRewardReqMessage data = new C0414_AsyncArenaDailyRewardReqMessage();
		Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(414);
		message.SetData(data);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	private void AsyncArenaRankReqMessage()
	{
		C0415_AsyncArenaRankReqMessage data = new C0415_AsyncArenaRankReqMessage();
		Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(415);
		message.SetData(data);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	public override void OnStop(object param = null)
	{
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineChatSystem.MODULE_ID, 7, null);
		// Stops a running refresh countdown so its events no longer reach this closed screen.
		if (this.mChangeCDTimer != null)
		{
			this.mChangeCDTimer.StopTimer();
			this.mChangeCDTimer = null;
		}
	}

	public override void OnCloseComplete()
	{
		base.OnCloseComplete();
		// If UI 0 of the player guide module is open, calls that module's command 1 after this
		// screen closes.
		if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 0))
		{
			SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePlayerGuide.MODULE_ID, 1, null);
		}
	}

	public void DoubleBtnOnClick()
	{
		this.selectDoubleReward = !this.selectDoubleReward;
		this.mDoubleSelectObj.SetActive(this.selectDoubleReward);
		C0418_AsyncArenaDoubleRewardReqMessage c0418_AsyncArenaDoubleRewardReqMessage = new C0418_AsyncArenaDoubleRewardReqMessage();
		// Sends 1 when the toggle is now on and 0 when it is off; the local state is flipped
		// before sending.
		c0418_AsyncArenaDoubleRewardReqMessage.type = ((!this.selectDoubleReward) ? 0 : 1);
		Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(418);
		message.SetData(c0418_AsyncArenaDoubleRewardReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	public void ClickCloseBtn()
	{
		base.SelfClose(null);
	}

	public void ClickEveryRewardBtn()
	{
		this.DailyRewardReqMessage();
	}

	public void ClickAddBtn()
	{
		// Opens UI 7, registered as AsynchronousArenaBuyNumTipUI, with the purchase cost; nothing
		// happens when no cost is present.
		if (this.ArenaListRespMsg.buyNumTokenItem == null)
		{
			return;
		}
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAsynchronousArena.MODULE_ID, 7, this.ArenaListRespMsg.buyNumTokenItem);
	}

	public void ClickHeroListBtn()
	{
		this.AsyncArenaRankReqMessage();
	}

	public void ClickChangeBtn()
	{
		C0413_AsyncArenaRefReqMessage data = new C0413_AsyncArenaRefReqMessage();
		Albenor.Commons.Network.Notification message = GameServerHelper.GetInstance().GetMessage(413);
		message.SetData(data);
		GameServerHelper.GetInstance().SendMessage(message);
		// The countdown starts as soon as the request is sent and does not wait for the response.
		this.SetChangeBtn(false);
	}

	public void SetChangeBtn(bool isEnabled)
	{
		this.mChangeBtn.enabled = isEnabled;
		UISprite component = this.mChangeBtn.gameObject.GetComponent<UISprite>();
		ColorUtils.GraySprite(component, !isEnabled);
		if (isEnabled)
		{
			this.mChangeLabel.text = ManualLangCommon.GetString(25005, false);
		}
		else
		{
			// The label starts at "(5)" to match the five second countdown, which ticks once a
			// second.
			this.mChangeLabel.text = "(5)";
			// Each disable creates a new timer whose events go to RefreshChangeCD.
			this.mChangeCDTimer = SteinTimer.GenerateCountDownTimer();
			this.mChangeCDTimer.OnSteinTimerEvent += this.RefreshChangeCD;
			this.mChangeCDTimer.StartTimer(5f, 1f);
		}
	}

	public void RefreshChangeCD(SteinTimerEvent eventType, float[] paramArray)
	{
		if (eventType == SteinTimerEvent.EveryCount)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("(");
			// The time left is rounded to the nearest whole second, so 3.6 becomes 4 and 3.4
			// becomes 3.
			int num = (int)(this.mChangeCDTimer.LeftTime + 0.5f);
			stringBuilder.Append(num.ToString());
			stringBuilder.Append(")");
			this.mChangeLabel.text = stringBuilder.ToString();
		}
		else if (eventType == SteinTimerEvent.CountDownEnd)
		{
			// When the countdown ends the button is enabled again, and the timer object stays in
			// mChangeCDTimer until OnStop.
			this.SetChangeBtn(true);
		}
	}
}
