/*
 * A list-row UI item shows one team entry and lets the player apply to join it.
 * OnPostWidgetAssemble binds labels, sprites and the join button by widget type and GameObject
 * name, and SetContentImpl fills them from the team info and resets the button. Clicking sends
 * message 2604 with the team ID. The button is then disabled and grayed, and Update counts down
 * the wait on its label until ClearWait re-enables it. The JoinButton widget must be assembled
 * before SetContentImpl runs, because ClearWait writes to btnLabel.
 */
using UnityEngine;
using ProtoTeam;

public class TeamTemplate : ASUIItemBase
{
	public UILabel mDestination;
	public UILabel mLeader;
	public UILabel mLevelLimit;
	public UILabel mNumber;
	public UISprite mBg;
	public UISprite mCamp;
	public UIButton mJoinBtn;
	UILabel btnLabel;
	UISprite btnSprite;

	public TeamlistManager.TeamInfo TeamData;

	public int curNum;
	public int maxNum;

	ParticleEffectProxy effectProxy_Btn;

	GameObject obj;

	/// <summary>
	/// Seconds the join button stays locked after an apply request; it is also the first number
	/// shown in the countdown text.
	/// </summary>
	private int waitTime = 30;
	private bool isWait = false;
	private float waitStartTime;

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);

		switch (widget.data.type)
		{
		case SteinUIWidgetType.Label:
		{
			switch (widget.widgetGo.name)
			{
			case "Destination":
				mDestination = (widget as SUILableWidget).lable;
				break;
			case "Leader":
				mLeader = (widget as SUILableWidget).lable;
				break;
			case "LevelLimit":
				mLevelLimit = (widget as SUILableWidget).lable;
				break;
			case "Number":
				mNumber = (widget as SUILableWidget).lable;
				break;
			}
			break;
		}

		case SteinUIWidgetType.Button:
		{
			switch (widget.widgetGo.name)
			{
			case "JoinButton":
				mJoinBtn = (widget as SUIButtonWidget).button;
				// These children are cached because Update and ClearWait write to them on every
				// countdown step and reset.
				btnLabel = mJoinBtn.transform.Find("Label").GetComponent<UILabel>();
				btnSprite = mJoinBtn.transform.Find("Background").GetComponent<UISprite>();
				break;
			}
			break;
		}

		case SteinUIWidgetType.Sprite:
		{
			switch (widget.widgetGo.name)
			{
			case "Sprite":
				mBg = (widget as SUISpriteWidget).sprite;
				break;
			case "Camp":
				mCamp = (widget as SUISpriteWidget).sprite;
				break;
			}
			break;
		}
		}
	}

	public override void SetContentImpl(object content)
	{
		if (content == null)
		{
			Debug.Log("data is null");
			return;
		}
        _itemData = content;
        // The content must be a TeamlistManager.TeamInfo, because the reads below go through
        // TeamData.
        TeamData = content as TeamlistManager.TeamInfo;
		
		curNum = TeamData.currNum;
		maxNum = TeamData.maxNum;

        mDestination.text = TeamBaseManager.GetInstance().getTeamTargetNameByID(TeamData.targetType, TeamData.targetID);
		mLeader.text = TeamlistManager.GetInstance().getLeaderNameByTeamID (TeamData.teamID);
		mCamp.spriteName = CommonTools.GetCampIcon (TeamlistManager.GetInstance ().getLeaderCampByTeamID (TeamData.teamID));
		mLevelLimit.text = string.Format (ManualLangCommon.GetString(417), TeamData.teamLevel);
		// Shows occupancy as current/max, for example "3/5" for 3 of 5 members.
		mNumber.text = "" + TeamData.currNum + "/" + TeamData.maxNum;

		// Rebinding a recycled row cancels any countdown left from the team it showed before.
		ClearWait();
	}

	public void OnClickJoin()
	{
		SendJoinReq();
	}

	private void SendJoinReq()
	{
		C2604_TeamApplyReqMessage msg = new C2604_TeamApplyReqMessage();

		msg.teamId = TeamData.teamID;  

		Albenor.Commons.Network.Notification notify = GameServerHelper.GetInstance().GetMessage(2604);
		notify.SetData(msg);
		GameServerHelper.GetInstance().SendMessage(notify);


		// realtimeSinceStartup ignores Time.timeScale, so the countdown keeps running when game
		// time is slowed or paused.
		waitStartTime = Time.realtimeSinceStartup;
		isWait = true;

		mJoinBtn.enabled = false;
		ColorUtils.GraySprite(btnSprite,true);
		btnLabel.text = string.Format (ManualLangCommon.GetString(428), waitTime);

	}

	void Update()
	{
		if (isWait)
		{
			// Seconds left are rounded up for display: after 12.4 s the result is 17.6, shown as
			// 18. At 30 s or later, ClearWait restores the button.
			float diff = waitTime - (Time.realtimeSinceStartup - waitStartTime);
			if (diff > 0)
			{
				btnLabel.text = string.Format (ManualLangCommon.GetString(428), Mathf.CeilToInt(diff));
			}
			else
			{
				ClearWait();
			}
		}
	}

	private void ClearWait()
	{
		btnLabel.text = ManualLangCommon.GetString(429);
		mJoinBtn.enabled = true;
		ColorUtils.GraySprite(btnSprite, false);
		isWait = false;
	}
}
