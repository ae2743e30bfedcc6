/*
 * Shows a guild battle-event panel from the C1580_GuildRobPanelRespMessage passed to OnStart. It
 * shows the player's guild rank line, the first-place reward items, the ranking rows, the leading
 * guild's name and leader with a 3D preview model, and a countdown to reward time.
 * OnPostWidgetAssemble binds widgets and click handlers by name before OnStart, and Refresh
 * depends on those fields being set. The buttons send requests 4010, 1583 or 1581 to the game
 * server, or open the help UI. The preview model and the countdown timer persist across refreshes
 * and are released in OnCloseComplete.
 */
using ProtoActivity;
using ProtoGuildAltar;
using ProtoGuildRob;
using Albenor.Commons.Network;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class UnionResFightUI : ASteinUIBase
{
	private GameObject mCloseBtn;

	private GameObject mFightBtn;

	private GameObject mTipsBtn;

	private GameObject mViewRewardsBtn;

	private ContainerWidget mUnionRankGrid;

	private ContainerWidget mFirstRewardGrid;

	private UITexture mBossTexture;

	private UILabel mFristUnionName;

	private UILabel mFristUnionLeaderName;

	private UILabel mMyUnionRank;

	private UILabel mRewardTime;

	private GameObject mNoRankUnion;

	private GameObject mNoRankUnionLeader;

	/// <summary>
	/// Panel data set in OnStart. Refresh, Load3DCharacter, SetRewardTimer and the fight button all
	/// read it, so it must be set before any of them run.
	/// </summary>
	private C1580_GuildRobPanelRespMessage mPanelMsg;

	/// <summary>
	/// Render-texture preview of the leading guild's model. The first Load3DCharacter creates it,
	/// later calls reuse it, and OnCloseComplete removes and nulls it.
	/// </summary>
	private UIRenderPreviewModel mTxChar;

	/// <summary>
	/// Countdown for the reward time. SetRewardTimer creates it lazily, and it is kept across
	/// refreshes.
	/// </summary>
	private SteinTimer m_pTimer;

	/// <summary>
	/// Static name-to-case table shared by every instance and built when the first widget is
	/// assembled. Widget names not in the table are ignored.
	/// </summary>
	private static Dictionary<string, int> sWidgetIndexMap;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		string name = widget.widgetGo.name;
		if (name != null)
		{
			int num;
			if (sWidgetIndexMap == null)
			{
				Dictionary<string, int> dictionary = new Dictionary<string, int>(15);
				dictionary.Add("Close", 0);
				dictionary.Add("FightBtn", 1);
				dictionary.Add("tipsBtn", 2);
				dictionary.Add("integralBtn", 3);
				dictionary.Add("ViewRewards", 4);
				dictionary.Add("UnionlRankGrid", 5);
				dictionary.Add("FristRewardGrid", 6);
				dictionary.Add("BossTexture", 7);
				dictionary.Add("FristUnionName", 8);
				dictionary.Add("FristUnionLeaderName", 9);
				dictionary.Add("MyUnionRank", 10);
				dictionary.Add("RewardTime", 11);
				dictionary.Add("NoRankUnion", 12);
				dictionary.Add("NoRankUnionLeader", 13);
				dictionary.Add("Effect", 14);
				sWidgetIndexMap = dictionary;
			}
			// A name found in the table picks which field to bind. The switch cases follow the
			// indices assigned above.
			if (sWidgetIndexMap.TryGetValue(name, out num))
			{
				switch (num)
				{
				case 0:
					this.mCloseBtn = widget.widgetGo;
					UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(this.OnCloseClick);
					break;
				case 1:
					this.mFightBtn = widget.widgetGo;
					UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(this.OnFightClick);
					break;
				case 2:
					this.mTipsBtn = widget.widgetGo;
					UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(this.OnTipsClick);
					break;
				case 3:
					// The integral button only gets a click handler; no field keeps a reference to
					// it.
					UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(this.OnIntegraTipsClick);
					break;
				case 4:
					this.mViewRewardsBtn = widget.widgetGo;
					UIEventListener.Get(widget.widgetGo).onClick = new UIEventListener.VoidDelegate(this.OnViewRewardClick);
					break;
				case 5:
				{
					this.mUnionRankGrid = (widget as ContainerWidget);
					// Both grids load a row prefab from the module and make sure the item script
					// is on it before SetPrefab, so that SetContents later builds rows of that
					// type.
					UnionResFightRankItem item = SteinGeneralUtils.EnsureComponent<UnionResFightRankItem>(base.Module.LoadGameObject("RankItem"));
					this.mUnionRankGrid.SetPrefab(item);
					break;
				}
				case 6:
				{
					this.mFirstRewardGrid = (widget as ContainerWidget);
					UnionResFightGoodsItem item2 = SteinGeneralUtils.EnsureComponent<UnionResFightGoodsItem>(base.Module.LoadGameObject("RewardGoods"));
					this.mFirstRewardGrid.SetPrefab(item2);
					break;
				}
				case 7:
					this.mBossTexture = widget.widgetGo.GetComponent<UITexture>();
					break;
				case 8:
					this.mFristUnionName = widget.widgetGo.GetComponent<UILabel>();
					break;
				case 9:
					this.mFristUnionLeaderName = widget.widgetGo.GetComponent<UILabel>();
					break;
				case 10:
					this.mMyUnionRank = widget.widgetGo.GetComponent<UILabel>();
					break;
				case 11:
					this.mRewardTime = widget.widgetGo.GetComponent<UILabel>();
					break;
				case 12:
					this.mNoRankUnion = widget.widgetGo;
					break;
				case 13:
					this.mNoRankUnionLeader = widget.widgetGo;
					break;
				case 14:
				{
					// The effect widget starts its particle effect as soon as it is assembled,
					// attached to the panel at scale 1, before OnStart runs.
					ParticleEffectProxy particleEffectProxy = new ParticleEffectProxy(widget.widgetGo);
					particleEffectProxy.SetAttachToPanel(true);
					particleEffectProxy.SetScale(1f);
					particleEffectProxy.Play(23446.ToString(), false);
					break;
				}
				}
			}
		}
	}

	public override bool FullScreen
	{
		get
		{
			return true;
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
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

	public override UIAnimatorType OpenAnim
	{
		get
		{
			return UIAnimatorType.ScaleFade;
		}
	}

	public override void OnStart(object param)
	{
		// The cast gives null for any other param type, and Refresh reads mPanelMsg immediately.
		this.mPanelMsg = (param as C1580_GuildRobPanelRespMessage);
		this.Refresh();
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
		// Removing and nulling the preview makes the next Load3DCharacter create a fresh unit. The
		// timer is stopped and its handler detached, so it no longer updates the label after
		// close.
		if (this.mTxChar != null)
		{
			UIRenderTextureMngr.Instance().RemoveUnit(this.mTxChar);
			this.mTxChar = null;
		}
		if (this.m_pTimer != null)
		{
			this.m_pTimer.OnSteinTimerEvent -= new TimerEvent(this.HandleOnTimerEvent);
			this.m_pTimer.StopTimer();
		}
	}

	public override void OnStop(object param)
	{
	}

	private void OnCloseClick(GameObject pObj)
	{
		base.SelfClose(null);
	}

	private void OnFightClick(GameObject pObj)
	{
		C4010_ActivityFindEnterReqMessage c4010_ActivityFindEnterReqMessage = new C4010_ActivityFindEnterReqMessage();
		// The enter request carries only the activity id from the panel message. The panel then
		// closes itself and also closes the union main UI if that is open.
		c4010_ActivityFindEnterReqMessage.activityId = this.mPanelMsg.activityId;
		Notification message = GameServerHelper.GetInstance().GetMessage(4010);
		message.SetData(c4010_ActivityFindEnterReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
		base.SelfClose(null);
		if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_MAIN))
		{
			SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineUnion.MODULE_ID, XBModuleDefine.DefineUnion.UI_MAIN, null);
		}
	}

	private void OnTipsClick(GameObject pObj)
	{
		// Sends the description request with no fields set.
		C1583_GuildRobDescReqMessage c1583_GuildRobDescReqMessage = new C1583_GuildRobDescReqMessage();
		Notification message = GameServerHelper.GetInstance().GetMessage(1583);
		message.SetData(c1583_GuildRobDescReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	private void OnIntegraTipsClick(GameObject pObj)
	{
		HelpData helpData = new HelpData();
		// The help window gets only a title here, with no description text.
		helpData.setTitle(ManualLangCommon.GetString(319, false));
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, helpData);
	}

	private void OnViewRewardClick(GameObject pObj)
	{
		C1581_GuildRobRewardPanelReqMessage c1581_GuildRobRewardPanelReqMessage = new C1581_GuildRobRewardPanelReqMessage();
		Notification message = GameServerHelper.GetInstance().GetMessage(1581);
		message.SetData(c1581_GuildRobRewardPanelReqMessage);
		GameServerHelper.GetInstance().SendMessage(message);
	}

	private void Refresh()
	{
		// A positive rank uses format 1000679 with both guild name and rank. A rank of zero or
		// below uses 1000680 with the name only.
		if (this.mPanelMsg.myGuildRank > 0)
		{
			this.mMyUnionRank.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(1000679, false), this.mPanelMsg.myGuildName, this.mPanelMsg.myGuildRank);
		}
		else
		{
			this.mMyUnionRank.text = CommonTools.General_Black + string.Format(ManualLangCommon.GetString(1000680, false), this.mPanelMsg.myGuildName);
		}
// Each grid is cleared before it is filled, so a second Refresh does not keep rows from the first.
mFirstRewardGrid.container.Clear();
		if (this.mPanelMsg.goodsItem != null)
		{
			this.mFirstRewardGrid.SetContents(CommonTools.GetItemCell(this.mPanelMsg.goodsItem, true).ToArray(), -1);
		}
mUnionRankGrid.container.Clear();
		// An empty items list means no ranked guild. Placeholder text 1000682 replaces the leader
		// info, no model loads, and the no-leader marker is shown.
		if (this.mPanelMsg.items.Count > 0)
		{
			this.mFristUnionName.text = this.mPanelMsg.guildName;
			this.mFristUnionLeaderName.text = string.Format(ManualLangCommon.GetString(1000681, false), this.mPanelMsg.roleName);
			this.mUnionRankGrid.SetContents(this.mPanelMsg.items.ToArray(), -1);
			this.Load3DCharacter();
			this.mNoRankUnion.SetActive(false);
			this.mNoRankUnionLeader.SetActive(false);
		}
		else
		{
			this.mFristUnionName.text = ManualLangCommon.GetString(1000682, false);
			this.mFristUnionLeaderName.text = string.Empty;
			this.mNoRankUnionLeader.SetActive(true);
		}
		// The padding call with 7 runs in both branches, after the real rows are set. Reposition
		// then lays out the grid.
		CommonTools.AddNullItemForContain(this.mUnionRankGrid, 7);
mUnionRankGrid.container.Reposition();
		this.SetRewardTimer();
	}

	private void Load3DCharacter()
	{
		// The model data comes from shapeItem: its bip id as text plus its part items.
		SpriteProtoData characterData = SpriteProtoData.Create(this.mPanelMsg.shapeItem.bipId.ToString(), this.mPanelMsg.shapeItem.items, false);
		if (this.mTxChar == null)
		{
			this.mTxChar = UIRenderTextureMngr.Instance().AddUnit<UIRenderPreviewModel>(characterData);
			this.mTxChar.Enable();
			this.mBossTexture.mainTexture = this.mTxChar.texture;
			this.mTxChar.model.AnimIdle();
			// The model is pushed 47 units back along z and its render camera switched to
			// perspective. This setup only happens when the unit is first created.
			this.mTxChar.model.transform.position -= new Vector3(0f, 0f, 47f);
			RenderTextureUnit renderTextureUnit = RenderTextureMngr.Instance().Get(this.mTxChar.Name);
			renderTextureUnit.camera.orthographic = false;
		}
		else
		{
			// Later calls swap the existing model's body and parts instead of building a new unit.
			this.mTxChar.model.ChangeView(characterData.bipResName, characterData.bodypartDic);
		}
		// The scale field is overwritten with 80 before use, so the model is always scaled to 80 /
		// 100 = 0.8.
		this.mPanelMsg.shapeItem.scale = 80;
		this.mTxChar.model.SetModelScale((float)this.mPanelMsg.shapeItem.scale / 100f);
	}

	public void SetRewardTimer()
	{
		if (this.m_pTimer == null)
		{
			this.m_pTimer = SteinTimer.GenerateCountDownTimer();
		}
		// Removing the handler before adding it keeps exactly one subscription when Refresh runs
		// again on the same timer.
		this.m_pTimer.OnSteinTimerEvent -= new TimerEvent(this.HandleOnTimerEvent);
		this.m_pTimer.OnSteinTimerEvent += new TimerEvent(this.HandleOnTimerEvent);
		// Counts down from rewardRemainTime with a 1-second update. The label is set right away so
		// it shows before the first tick.
		this.m_pTimer.StartTimer((float)this.mPanelMsg.rewardRemainTime, 1f);
		this.mRewardTime.text = string.Format(ManualLangCommon.GetString(1000683, false), CommonTools.ConvertToHMS6(this.mPanelMsg.rewardRemainTime));
	}

	private void HandleOnTimerEvent(SteinTimerEvent eventType, float[] paramArray)
	{
		switch (eventType)
		{
		case SteinTimerEvent.UpdateTimer:
			// LeftTime is rounded up, so 59.2 seconds left shows as 60.
			this.mRewardTime.text = string.Format(ManualLangCommon.GetString(1000683, false), CommonTools.ConvertToHMS6(Mathf.CeilToInt(this.m_pTimer.LeftTime)));
			break;
		case SteinTimerEvent.EndTimer:
			// At the end the label is blanked and the handler detached. SetRewardTimer attaches it
			// again on the next refresh.
			this.mRewardTime.text = string.Empty;
			this.m_pTimer.OnSteinTimerEvent -= new TimerEvent(this.HandleOnTimerEvent);
			break;
		}
	}
}
