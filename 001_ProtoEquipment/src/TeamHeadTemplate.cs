/*
 * Fills one team member portrait from a TeamlistManager.TeamMemberInfo, choosing between two
 * layouts depending on whether the team is a big team. Both layouts set the level, name, career
 * icon and follow and leader marks. They also show either an HP bar or a faded look for offline
 * members. The local player's portrait subscribes to its HP and level events so those update live,
 * and OnRemove drops those subscriptions. Clicking the ride mark sends a mount request for this
 * member.
 */
using UnityEngine;
using ProtoMount;
using Albenor.Commons.Network;

public class TeamHeadTemplate : ASUIItemBase
{
    private UILabel mName;//姓名
    private GameObject mLeader;//队长标志
    private UISprite mCareerIcon;//职业图标
    private GameObject mOffline;//离线标志
    /// <summary>
    /// Member role ID from the last fill; it is compared as a string with the local player's RoleId
    /// and sent in the ride request.
    /// </summary>
    public int roleID;
    public ProgressBarWidget mHP_bar;//血条
    public GameObject mFollow;//跟随标志
    public UILabel mLevel;//等级
    public GameObject mRide;//坐骑

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "level":
                // Assumes the level and name widgets are SUILableWidget and the career widget is
                // SUISpriteWidget; the casts throw otherwise.
                this.mLevel = ((SUILableWidget)widget).lable;
                break;
            case "Name":
                this.mName = ((SUILableWidget)widget).lable;
                break;
            case "career":
                this.mCareerIcon = ((SUISpriteWidget)widget).sprite;
                break;
            case "Follow":
                this.mFollow = widget.widgetGo;
                break;
            case "Leader":
                this.mLeader = widget.widgetGo;
                break;
            case "HP_bar":
                this.mHP_bar = (ProgressBarWidget)widget;
                break;
            case "Offline":
                this.mOffline = widget.widgetGo;
                break;
            case "Ride":
                this.mRide = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnClickRide;
                break;
        }
    }
    public override void SetContentImpl(object content)
    {
        // Null content logs and returns, leaving the previous member's data on screen.
        if (content == null)
        {
            Debug.Log("data is null");
            return;
        }
        // Stored before the layout choice because both layout methods read _itemData.
        this._itemData = content;

        if (TeamlistManager.GetInstance().IsBigTeam())
            SetTeamplate2();
        else
            SetTeamplate();
    }

    private void SetTeamplate()
    {
        var item = new TeamlistManager.TeamMemberInfo();
        item = _itemData as TeamlistManager.TeamMemberInfo;
        this.roleID = item.roleID;
        // Only the local player's portrait follows live HP and level events. Removing first
        // stops repeated SetContent calls from stacking handlers, and a portrait refilled with
        // another member from following the local player.
        RoleCharacter.GetInstance().RolePlayer.OnHpChange -= OnHpRefresh;
        RoleCharacter.GetInstance().RolePlayer.OnLevelChange -= OnLevelRefresh;
        if (roleID.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
        {
            RoleCharacter.GetInstance().RolePlayer.OnHpChange += OnHpRefresh;
            RoleCharacter.GetInstance().RolePlayer.OnLevelChange += OnLevelRefresh;
        }

        mLevel.text = string.Format(ManualLangCommon.GetString(24401), item.memberLevel);
        // Names of up to 8 characters show whole; a 10-character name shows its first 8 characters
        // followed by "...".
        if (item.memberName.Length <= 8)
            mName.text = item.memberName;
        else if (item.memberName.Length > 8)
            mName.text = item.memberName.Substring(0, 8) + "...";

        CommonTools.SetCareerIcon(mCareerIcon, item.career);
        mFollow.SetActive(item.follow == 1);
        mLeader.SetActive(item.isLeader);
        // Only this layout shows the ride mark.
        mRide.SetActive(item.ride);
        // Offline members lose the HP bar and are drawn at half alpha.
        if (item.isOffLine)
        {
            NGUITools.SetActive(mHP_bar.widgetGo, false);

            Color color1 = mLevel.color;
            color1.a = 0.5f;
            this.mLevel.color = color1;

            Color color2 = mName.color;
            color2.a = 0.5f;
            this.mName.color = color2;

            Color color3 = mCareerIcon.color;
            color3.a = 0.5f;
            this.mCareerIcon.color = color3;
        }
        else
        {
            float percent = 0;
            // The local player's bar uses live RolePlayer HP, while others use the HP in the
            // member data: 450 of 600 gives 0.75.
            if (roleID.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
            {
                percent = (float)RoleCharacter.GetInstance().RolePlayer.CurHp / (float)RoleCharacter.GetInstance().RolePlayer.MaxHp;
            }
            else
            {
                percent = (float)item.curHP / (float)item.maxHP;
            }
            mHP_bar.Value = percent;

            NGUITools.SetActive(mHP_bar.widgetGo, true);

            // Alpha is set back to 1 because a reused portrait may have been faded for an offline
            // member.
            Color color1 = mLevel.color;
            color1.a = 1f;
            this.mLevel.color = color1;

            Color color2 = mName.color;
            color2.a = 1f;
            this.mName.color = color2;

            Color color3 = mCareerIcon.color;
            color3.a = 1f;
            this.mCareerIcon.color = color3;
        }
    }
    private void SetTeamplate2()
    {
        var item = new TeamlistManager.TeamMemberInfo();
        item = this._itemData as TeamlistManager.TeamMemberInfo;
        this.roleID = item.roleID;
        this.mLevel.text = string.Format(ManualLangCommon.GetString(24401), item.memberLevel);
        // Same unhook-then-rehook order as in SetTeamplate.
        RoleCharacter.GetInstance().RolePlayer.OnHpChange -= OnHpRefresh;
        RoleCharacter.GetInstance().RolePlayer.OnLevelChange -= OnLevelRefresh;
        if (roleID.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
        {
            // The [00ffff] prefix is an NGUI color tag that draws the local player's name in cyan;
            // the name goes through GetEllipticalText with 2 in both branches.
            mName.text = "[00ffff]" + CommonTools.GetEllipticalText(item.memberName, 2);
            RoleCharacter.GetInstance().RolePlayer.OnHpChange += OnHpRefresh;
            RoleCharacter.GetInstance().RolePlayer.OnLevelChange += OnLevelRefresh;
        }
        else
        {
            mName.text = CommonTools.GetEllipticalText(item.memberName, 2);
        }
        CommonTools.SetCareerIcon(mCareerIcon, item.career);
        mFollow.SetActive(item.follow == 1);
        mLeader.SetActive(item.isLeader);
        if (item.isOffLine)
        {
            NGUITools.SetActive(mHP_bar.widgetGo, false);

            Color color1 = mLevel.color;
            color1.a = 0.5f;
            this.mLevel.color = color1;

            Color color2 = mName.color;
            color2.a = 0.5f;
            this.mName.color = color2;

            Color color3 = mCareerIcon.color;
            color3.a = 0.5f;
            this.mCareerIcon.color = color3;
        }
        else
        {
			float percent = 0;
			if (roleID.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
			{
				percent = (float)RoleCharacter.GetInstance().RolePlayer.CurHp / (float)RoleCharacter.GetInstance().RolePlayer.MaxHp;
			}
			else
			{
				percent = (float)item.curHP / (float)item.maxHP;
			}
			mHP_bar.Value = percent;

            NGUITools.SetActive(mHP_bar.widgetGo, true);

            Color color1 = mLevel.color;
            color1.a = 1f;
            this.mLevel.color = color1;

            Color color2 = mName.color;
            color2.a = 1f;
            this.mName.color = color2;

            Color color3 = mCareerIcon.color;
            color3.a = 1f;
            this.mCareerIcon.color = color3;
        }
    }
	private void OnHpRefresh(int hp)
	{
		// Ignores the passed hp and recomputes from RolePlayer's current and max HP.
		mHP_bar.Value = (float)RoleCharacter.GetInstance().RolePlayer.CurHp / (float)RoleCharacter.GetInstance().RolePlayer.MaxHp;
	}
    private void OnLevelRefresh(int level)
    {
        // Uses the level from the event, with the same localized format as the fill.
        mLevel.text = string.Format(ManualLangCommon.GetString(24401), level);
    }
    public override void OnRemove()
    {
        base.OnRemove();
        // Unhooks only when the last member shown was the local player, the only case in which the
        // handlers were added.
        if (roleID.ToString().Equals(RoleCharacter.GetInstance().RolePlayer.RoleId))
        {
            RoleCharacter.GetInstance().RolePlayer.OnHpChange -= OnHpRefresh;
            RoleCharacter.GetInstance().RolePlayer.OnLevelChange -= OnLevelRefresh;
        }
    }
    private void OnClickRide(GameObject pObj)
    {
        // Request 758 with invite set to false and this portrait's roleID.
        var cs = new C0758_MountBusReqMessage();

        Notification notif = GameServerHelper.GetInstance().GetMessage(758);
        cs.invite = false;
        cs.roleId = this.roleID;
        notif.SetData<C0758_MountBusReqMessage>(cs);
        GameServerHelper.GetInstance().SendMessage(notif);
    }
}
