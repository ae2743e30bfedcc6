/*
 * Runs the on-screen layer of the four-team melee battle. When opened, it fills a left list with
 * the local team's role IDs and a top list with team IDs 1 to 4. It then starts a countdown for
 * the match clock and a short retry timer that refreshes teammates whose actors weren't found yet.
 * Refresh(param) receives a score notification and updates team scores, player scores and the
 * right panel, which tracks the top-scoring player. Clicking that panel makes the local role chase
 * that player, and the match clock's ticks repeat the chase. OnStop unsubscribes, drops both
 * timers and clears the shared melee data.
 */
using System;
using UnityEngine;
using ProtoMeleeFour;

public class Team4BattleUI : ASteinUIBase
{
	/// <summary>
	/// NGUI color tag for white, put in front of the right panel texts.
	/// </summary>
	private const string _prefix = "[FFFFFF]";

	//ContainerWidget
	private ContainerWidget mLeftContain;
	private ContainerWidget mTopContain;

	//UILabel
	private GameObject mRight;
	private UILabel mNameLabel;
	private UILabel mScoreLabel;
	private UILabel mLevelLabel;
	private UISprite mCareerSprite;
	private UISprite mTypeSprite;

	private UILabel mTimeLabel;

	private GameObject mHintPanel;
	private UILabel mHintLabel;

	private SteinTimer mPlayTimer;
	private SteinTimer mUpdateTimer;
	private string mTargetRoleID;
	
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);

		switch(widget.widgetGo.name)
		{
			case "LEFT": mLeftContain = widget as ContainerWidget; break;
			case "TOP": mTopContain = widget as ContainerWidget; break;
			case "RightPanel": mRight = widget.widgetGo; break;
			case "Name": mNameLabel = widget.widgetGo.GetComponent<UILabel>(); break;
			case "Score": mScoreLabel = widget.widgetGo.GetComponent<UILabel>(); break;
			case "Level": mLevelLabel = widget.widgetGo.GetComponent<UILabel>(); break;
			case "Career": mCareerSprite = widget.widgetGo.GetComponent<UISprite>(); break;
			case "Type": mTypeSprite = widget.widgetGo.GetComponent<UISprite>(); break;
			
			case "TIMER": mTimeLabel = widget.widgetGo.GetComponent<UILabel>(); break;
		
			case "HintPanel": mHintPanel = widget.widgetGo; break;
			case "HintLabel": mHintLabel = widget.widgetGo.GetComponent<UILabel>(); break;
		}
	}

	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
		
		// Each left item is a Team4BattleItem built from the Team4Template object, and each top
		// item is a Team4ScoreTemplate. OnOpenComplete adds role IDs and team IDs to them.
		Team4BattleItem item = Module.LoadGameObject("Team4Template").EnsureComponent<Team4BattleItem>();
		mLeftContain.SetPrefab(item);

		Team4ScoreTemplate score = Module.LoadGameObject("Team4ScoreTemplate").EnsureComponent<Team4ScoreTemplate>();
		mTopContain.SetPrefab(score);
	}

	public override string DefaultLayer 
	{
		get { return "main"; }
	}
	
	public override string Displayer 
	{
		get { return "Main"; }
	}
	
	public override void OnStart(object param = null)
	{
		// Remove-then-add keeps one AddPlayer subscription if OnStart runs more than once; OnStop
		// removes it.
		SteinCharacterManager.GetInstance().OnCharacterAdd -= AddPlayer;
		SteinCharacterManager.GetInstance().OnCharacterAdd += AddPlayer;

		mRight.SetActive(false);
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();

		//Left
		mLeftContain.container.Clear();
		for(int i = 0; i < Battle1v1Data.GetInstance().mMeleeFourMyIDs.Count; ++i)
		{
			mLeftContain.container.AddItem(Battle1v1Data.GetInstance().mMeleeFourMyIDs[i]);
		}
		mLeftContain.container.Reposition();

		mTopContain.container.Clear();
		for(int i = 1; i <= 4; i++)
		{
			mTopContain.container.AddItem(i);
		}
		mTopContain.container.Reposition();
		
		// Timers are only created if missing. Because OnStop nulls them, a reopened UI builds
		// fresh ones.
		if(mPlayTimer == null)
		{
			mPlayTimer = SteinTimer.GenerateCountDownTimer();
			mPlayTimer.OnSteinTimerEvent -= HandleOnPlayTimerEvent;
			mPlayTimer.OnSteinTimerEvent += HandleOnPlayTimerEvent;
		}
		mPlayTimer.StartTimer(Battle1v1Data.GetInstance().mMeleeFourTime, 1);
		mTimeLabel.text = ManualLangCommon.GetString(394) + "  " + StringUtils.GetTimeStr((int)mPlayTimer.LeftTime, false, false, true, true);

		if(mUpdateTimer == null)
		{
			mUpdateTimer = SteinTimer.GenerateCountDownTimer();
			mUpdateTimer.OnSteinTimerEvent -= HandleOnUpdateTimerEvent;
			mUpdateTimer.OnSteinTimerEvent += HandleOnUpdateTimerEvent;
		}
		// Started with these fixed values on each open; its Complete handler decides whether to
		// run again.
		mUpdateTimer.StartTimer(2, 0);

		// The intro UI opens only when the role's level is below the intro level. For example, at
		// intro level 30 a level 25 role sees it and a level 30 role does not.
		if(Battle1v1Data.GetInstance().mMeleeFourIntroLevel <= RoleCharacter.GetInstance().Level)
		{
			return;
		}

		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_BATTLE_MELEEFOUR);
	}

	public override void OnStop(object param = null)
	{
		if(mPlayTimer != null)
		{
			mPlayTimer.OnSteinTimerEvent -= HandleOnPlayTimerEvent;
			mPlayTimer.StopTimer();
			mPlayTimer = null;
		}

		if(mUpdateTimer != null)
		{
			mUpdateTimer.OnSteinTimerEvent -= HandleOnUpdateTimerEvent;
			mUpdateTimer.StopTimer();
			mUpdateTimer = null;
		}
		SteinCharacterManager.GetInstance().OnCharacterAdd -= AddPlayer;
		// Shared melee-four data is cleared here, after the timers and the character hook are
		// gone.
		Battle1v1Data.GetInstance().ClearMeleeFour();
	}

	#region Data

	private void AddPlayer(ASteinCharacterBase character)
	{
		XBActorCharacter actor = character as XBActorCharacter;

		// Non-numeric role IDs are skipped before int.Parse, which would throw on them. Only the
		// first item with a matching ID is refreshed.
		if(!CommonTools.IsNumic(actor.CharacterModel.RoleId)) return;

		int roleID = int.Parse(actor.CharacterModel.RoleId);

		for(int i = 0; i < mLeftContain.container.Count; ++i)
		{
			Team4BattleItem item = mLeftContain.container.GetItem(i) as Team4BattleItem;
			if(item.mRoleID == roleID)
			{
				item.Refresh();
				break;
			}
		}
	}

	public void Refresh(object param)
	{
		C1526_MeleeFourScoreNotifyMessage send = param as C1526_MeleeFourScoreNotifyMessage;

		for(int i = 0; i < send.items.Count; ++i)
		{
			MeleeFourScoreItem data = send.items[i];
			for(int j = 0; j < mTopContain.container.Count; ++j)
			{
				// UpdateScore returns true only for the item whose team ID matches, which ends the
				// inner search for that score entry.
				if( (mTopContain.container.GetItem(j) as Team4ScoreTemplate).UpdateScore(data.teamId, data.teamScore) )
				{
					break;
				}
			}
		}

		for(int i = 0; i < mLeftContain.container.Count; ++i)
		{
			Team4BattleItem item = mLeftContain.container.GetItem(i) as Team4BattleItem;
			item.RefreshScore();
		}

		RefreshRight();
	}

	#endregion

	#region Method
	public void ShowRightPanel(string hint)
	{
		mRight.SetActive(true);
		
		mHintPanel.SetActive(true);
		mHintLabel.text = hint;
		RefreshRight();
	}

	public void RefreshRight()
	{
		// Does nothing while the panel is hidden, so score updates that arrive before
		// ShowRightPanel leave it untouched.
		if(!mRight.activeSelf) return;

		MeleePlayer data = Battle1v1Data.GetInstance().GetMeleePlayerForMaxScore();
		XBActorCharacter actor = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, data.mID.ToString());
		// If the top scorer's actor isn't present, the panel keeps its old contents.
		if(actor == null)
		{
			return;
		}

		mTypeSprite.spriteName = CommonTools.GetTeam4Icon(data.mTeamID);
		
		XBPlayer player = actor.ActorModel as XBPlayer;
		
		mNameLabel.text = _prefix + player.Name;
		mLevelLabel.text = _prefix + string.Format(ManualLangCommon.GetString(24401), player.Level);
		CommonTools.SetCareerIcon(mCareerSprite, player.Career);
		
		mScoreLabel.text = _prefix + data.mScore.ToString();
	}
	#endregion

	#region EventHandle

	public void OnClickRight()
	{
		mHintPanel.SetActive(false);
		MeleePlayer data = Battle1v1Data.GetInstance().GetMeleePlayerForMaxScore();
		mTargetRoleID = data.mID.ToString();
		UpdateFindTarget();

	}

	public void UpdateFindTarget()
	{
		XBActorCharacter actor = XBCharacterManager.GetInstance().FindCharacter(XBActorType.Player, mTargetRoleID);
		// A missing or friendly target ends the chase.
		if(actor == null || actor.Relation == ACTOR_RELATION.ACTOR_RELATION_FRIEND)
		{
			Battle1v1Data.GetInstance().mIsAutoFindTarget = false;
			return;
		}
		// Within 10 units of local position, the role selects the target and switches auto-fight
		// on. Farther away, auto-fight goes off, the auto-find flag is set and the role walks to
		// the target's position.
		if(Vector3.Distance(actor.GetTransform.localPosition, RoleCharacter.GetInstance().GetTransform.localPosition) <= 10)
		{
			Battle1v1Data.GetInstance().mIsAutoFindTarget = false;
			RoleCharacter.GetInstance().RoleCombatController.mTargetSelecter.ManualSelect(actor);
			AutoFightManager.GetInst().SetAutoFightState(true);
		}
		else
		{
			AutoFightManager.GetInst().SetAutoFightState(false);
			Battle1v1Data.GetInstance().mIsAutoFindTarget = true;
			RoleCharacter.GetInstance().MoveToPos(actor.GetTransform.localPosition);
		}
	}

	private void HandleOnUpdateTimerEvent(SteinTimerEvent eventType, params float[] paramArray)
	{
		if(SteinTimerEvent.Complete != eventType) return;

		// isNull becomes true when any item was hidden because its actor was missing. Those items
		// get another Refresh and the timer restarts; once all items are visible, it stops.
		bool isNull = false;
		for(int i = 0; i < mLeftContain.container.Count; ++i)
		{
			Team4BattleItem item = mLeftContain.container.GetItem(i) as Team4BattleItem;
			if(item.gameObject.activeSelf) continue;
			item.Refresh();
			isNull = true;
		}

		if(isNull)
		{
			mUpdateTimer.StartTimer(2, 0);
		}
		else
		{
			mUpdateTimer.StopTimer();
		}
	}

	private void HandleOnPlayTimerEvent(SteinTimerEvent eventType, params float[] paramArray)
	{
		if(SteinTimerEvent.Excute == eventType)
		{
			mTimeLabel.text = ManualLangCommon.GetString(394) + "  " + StringUtils.GetTimeStr((int)mPlayTimer.LeftTime, false, false, true, true);
			
			// While the auto-find flag is set, each tick of the match clock calls UpdateFindTarget
			// again, so the chase follows a moving target until it is in range or lost.
			if(!Battle1v1Data.GetInstance().mIsAutoFindTarget) return;
			UpdateFindTarget();
		}
		else if(SteinTimerEvent.Complete == eventType)
		{
			mTimeLabel.text = ManualLangCommon.GetString(450004);
		}
	}

	#endregion

	public int GetStar(int teamID, int score)
	{
		return teamID * 10000 + score;
	}
}
