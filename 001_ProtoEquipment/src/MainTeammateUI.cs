/*
 * Drives the compact team panel on the main screen: it lists teammate heads, shows the
 * follow/gather button and a countdown label, and turns clicks into team server requests.
 * OnPostWidgetAssemble binds the named widgets, ManualAssembleUI gives the table its
 * TeamHeadTemplate prefab, and OnOpenComplete then fills the table through OnShowHead. OnShowHead
 * caches memberList and the leader in m_pTeamLeader, which OnFollowClick and OnTeamLeaderChange
 * later read to pick a message and a label. ChangeMemberData and ChangeMemeberFollow patch
 * existing head items in place by role ID, while CountDown arms a seconds counter that Update
 * ticks down.
 */
using System.Collections.Generic;
using ProtoTeam;
using UnityEngine;

public class MainTeammateUI : ASteinUIBase
{
    GameObject mTaskBtn;
    GameObject mTeamBtn;
    GameObject mFollowBtn;
    UILabel mFollowLabel;
    ContainerWidget mTable;
    UISprite mBg;
    UILabel timeLabel;
    /// <summary>
    /// A value of 1 makes OnOpenComplete disable the task button's collider, and any other value
    /// enables it; it is set from the OnStart parameter.
    /// </summary>
    private int hasTaskBtn = 0;
    
    /// <summary>
    /// Remaining countdown seconds; Update shows and decrements it once per accumulated second
    /// until it reaches 0.
    /// </summary>
    int timeLag = 0;
    /// <summary>
    /// Seconds of frame time accumulated since the last countdown tick.
    /// </summary>
    private float lastTime = 0f;

    /// <summary>
    /// Snapshot of the teammate list from the last OnShowHead; its Count decides whether the follow
    /// button stays visible when there is no leader.
    /// </summary>
    List<TeamlistManager.TeamMemberInfo> memberList = new List<TeamlistManager.TeamMemberInfo>();

    /// <summary>
    /// Leader found by the last OnShowHead, or null; OnFollowClick uses it to choose between a
    /// follow toggle and a gather request.
    /// </summary>
    TeamlistManager.TeamMemberInfo m_pTeamLeader = null;

    public override void OnStart(object param = null)
    {
        // The simple quest UI is closed whenever this panel starts, so the two are not open at the
        // same time.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE))
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_SIMPLE, null);
        }
        if (param != null)
        {
            // param must be a boxed int; any other type throws InvalidCastException on the unbox.
            hasTaskBtn = (int)param;
        }
    }

    public override void OnOpenBegin()
    {
    }

    protected override void InitUI()
    {
        base.InitUI();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        // OnShowHead reads mBg, mTable, mFollowBtn and mFollowLabel, so widget assembly must have
        // run before this point.
        OnShowHead();
        mTeamBtn.GetComponent<UIToggle>().value = true;
        #region 默认开关
        if (hasTaskBtn == 1)
        {
            mTaskBtn.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            mTaskBtn.GetComponent<BoxCollider>().enabled = true;
        }
        #endregion

        // The panel follows the virtual joystick's main UI: if that UI is open but inactive, this
        // panel hides itself and skips the role head command; if it is not open at all, the else
        // branch still shows the panel.
        ASteinUIBase m1160UI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.UI_MAIN);
        if (m1160UI != null && !m1160UI.gameObject.activeSelf)
        {
            gameObject.SetActive(false);
            return;
        }
        else
        {
            gameObject.SetActive(true);
            SteinModuleManager.GetInstance().CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineRoleHead.MODULE_ID, 36, true));
        }
    }

    public override void OnStop(object param)
    {

    }

    /// <summary>
    /// Only enables or disables the task button's collider, which blocks or allows clicks without
    /// changing the button's active state; param must be a boxed bool.
    /// </summary>
    public void ShowOrHideQuestBtn(object param)
    {
        bool inFightInterface = (bool)param;
        mTaskBtn.GetComponent<BoxCollider>().enabled = inFightInterface;
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched by GameObject name and unlisted names are ignored; the team button
        // and every head item share the OnClickHead handler.
        switch (widget.widgetGo.name)
        {
            case "TaskBtn":
                mTaskBtn = widget.widgetGo;
                UIEventListener.Get(mTaskBtn).onClick = OnClickTask;
                break;

            case "TeamBtn":
                mTeamBtn = widget.widgetGo;
                UIEventListener.Get(mTeamBtn).onClick = OnClickHead;
                break;

            case "Follow":
                mFollowBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnFollowClick;
                break;

            case "timeLabel":
                timeLabel = widget.GetComponent<UILabel>();
                break;

            case "Table":
                mTable = widget as ContainerWidget;
                break;

            case "FollowLabel":
                mFollowLabel = widget.widgetGo.GetComponent<UILabel>();
                break;

            case "bg":
                mBg = (widget as SUISpriteWidget).sprite;
                break;

            default:
                break;
        }
    }

    public void OnShowHead()
    {
        // Re-reads the list on every call, replacing the cached snapshot that OnFollowClick and
        // OnTeamLeaderChange rely on.
        memberList = TeamlistManager.GetInstance().teammateList();

        bool hasLeader = false;
        // Only the first member flagged as leader is taken; with no flagged member the leader is
        // cleared with null, which relabels or hides the follow button.
        for (int i = 0; i < memberList.Count; i++)
        {
            if (memberList[i].isLeader)
            {
                OnTeamLeaderChange(memberList[i]);
                hasLeader = true;
                break;
            }
        }
        if (!hasLeader)
        {
            OnTeamLeaderChange(null);
        }

        // The background grows 60 units per row, e.g. 3 members give a height of 180 and an empty
        // list gives 0.
        mBg.height = 60 * memberList.Count;
        mTable.SetContents(memberList.ToArray());
        mTable.container.Reposition();
        // Click handlers are attached after SetContents so every item now in the container,
        // including newly created ones, opens the team window.
        for (int i = 0; i < mTable.container.Count; i++)
        {
            GameObject item = mTable.container.GetItem(i).gameObject;
            UIEventListener.Get(item).onClick = OnClickHead;
        }
    }

    private void OnClickHead(GameObject go)
    {
        // Requests the team list with targetType 0 as message 2601, then opens the team module's
        // UI 0.
        C2601_TeamListReqMessage data = new C2601_TeamListReqMessage()
        {
            targetType = 0,
        };
        Albenor.Commons.Network.Notification msg = GameServerHelper.GetInstance().GetMessage(2601);
        msg.SetData(data);
        GameServerHelper.GetInstance().SendMessage(msg);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTeam.MODULE_ID, 0);
    }

    public void ChangeMemberData(object param)
    {
        C2610_TeamMemberDataNotifyMessage notifymsg = param as C2610_TeamMemberDataNotifyMessage;
        // Every item whose roleID matches is updated; there is no break, so duplicate entries all
        // change.
        for (int i = 0; i < mTable.container.Count; i++)
        {
            TeamHeadTemplate templete = mTable.container.GetItem(i).GetComponent<TeamHeadTemplate>();

            if (templete.roleID == notifymsg.memberId)
            {
                templete.mLevel.text = string.Format(ManualLangCommon.GetString(24401), notifymsg.memberLevel);
                // This is float division, e.g. curHp 300 of maxHp 1200 gives 0.25; a maxHp of 0
                // yields Infinity or NaN instead of throwing.
                float value = (float)((float)notifymsg.curHp / (float)notifymsg.maxHp);
                templete.mHP_bar.Value = value;
            }
        }
    }

    public void CountDown(int time)
    {
        // A positive time shows the label and restarts the count; zero or a negative value hides
        // it and stops Update from ticking.
        if (time > 0)
        {
            timeLabel.gameObject.SetActive(true);
            timeLag = time;
        }
        else
        {
            timeLabel.gameObject.SetActive(false);
            timeLag = 0;
        }
    }

    void Update()
    {
        // The label shows the value before it is decremented, so CountDown(3) displays 3, 2 and 1
        // at roughly 1, 2 and 3 seconds; timeLag is then 0, and the next frame writes 00:00 and
        // hides the label.
        if (timeLag > 0)
        {
            lastTime += Time.deltaTime;
            if (lastTime >= 1f)
            {
                timeLabel.text = string.Format(ManualLangCommon.GetString(394), CommonTools.ConvertToHMS(timeLag));
                timeLag--;
                // Resetting to 0 instead of subtracting 1 discards any time beyond one second in
                // that frame, so each tick takes at least a full second.
                lastTime = 0f;
            }
        }
        else
        {
            // Runs on every frame while no countdown is active, which keeps the label hidden.
            timeLabel.text = string.Format(ManualLangCommon.GetString(394), "00:00");
            timeLabel.gameObject.SetActive(false);
        }

    }


    public void ChangeMemeberFollow(object param)
    {
        C2616_TeamFollowStatusNotifyMessage notifymsg = param as C2616_TeamFollowStatusNotifyMessage;
        for (int i = 0; i < mTable.container.Count; i++)
        {
            TeamHeadTemplate templete = mTable.container.GetItem(i).GetComponent<TeamHeadTemplate>();

            if (templete.roleID == notifymsg.roleId)
            {
                // follow == 1 shows the member's follow marker; any other value hides it.
                templete.mFollow.SetActive(notifymsg.follow == 1);
            }
        }

        // RoleId is a string, so the numeric roleId is compared through ToString; only a change to
        // the local player's own status rewrites the button label.
        if (notifymsg.roleId.ToString() == RoleCharacter.GetInstance().PlayerModel.RoleId)
        {
            // A leader always sees text 20002; other players see 20003 when following and 20001
            // otherwise, the same choice OnTeamLeaderChange makes.
            if (TeamlistManager.GetInstance().isLeader())
            {
                mFollowLabel.text = ManualLangCommon.GetString(20002);
            }
            else
            {
                mFollowLabel.text = ManualLangCommon.GetString(notifymsg.follow == 1 ? 20003 : 20001);
            }
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
        // mTable must already be bound by OnPostWidgetAssemble; the loaded object gets a
        // TeamHeadTemplate component if it lacks one and becomes the row prefab.
        TeamHeadTemplate template = SteinGeneralUtils.EnsureComponent<TeamHeadTemplate>(Module.LoadGameObject("TeamHeadTemplate"));
        mTable.SetPrefab(template);
    }

    public override string DefaultLayer
    {
        get
        {
            return "under_main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

    public void OnClickTask(GameObject pObj)
    {
        // When the scene allows the task view, the team flag is cleared and the quest module
        // refreshes; otherwise the team toggle is forced back on.
        if (SteinSceneManager.GetInstance().showTask)
        {
            CommonTools.s_bShowTeam = false;
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.TASK_REFRESH, null);
            
        }
        else
        {
            mTeamBtn.GetComponent<UIToggle>().value = true;
        }
    }

    public void OnFollowClick(GameObject pObj)
    {
        // A leader who is not the local player means the player is a follower, so message 2615
        // toggles follow: it sends 0 when auto-follow is on and 1 when it is off. A local leader,
        // or no leader with members present, sends gather request 2617; with no members nothing is
        // sent.
        if (m_pTeamLeader != null)
        {
            if (m_pTeamLeader.roleID.ToString() != RoleCharacter.GetInstance().PlayerModel.RoleId)
            {
                C2615_TeamFollowReqMessage msg = new C2615_TeamFollowReqMessage()
                {
                    follow = AutoFollowManager.GetInst().IsAutoFollow ? 0 : 1,
                };
                Albenor.Commons.Network.Notification notf = GameServerHelper.GetInstance().GetMessage(2615);
                notf.SetData(msg);
                GameServerHelper.GetInstance().SendMessage(notf);
            }
            else
            {
                C2617_TeamTogetherReqMessage msg = new C2617_TeamTogetherReqMessage();
                Albenor.Commons.Network.Notification notf = GameServerHelper.GetInstance().GetMessage(2617);
                notf.SetData(msg);
                GameServerHelper.GetInstance().SendMessage(notf);
            }
        }
        else if (memberList.Count > 0)
        {
            C2617_TeamTogetherReqMessage msg = new C2617_TeamTogetherReqMessage();
            Albenor.Commons.Network.Notification notf = GameServerHelper.GetInstance().GetMessage(2617);
            notf.SetData(msg);
            GameServerHelper.GetInstance().SendMessage(notf);
        }
    }

    /// <summary>
    /// 队长关注
    /// </summary>
    /// <param name="pLeader"></param>
    private void OnTeamLeaderChange(TeamlistManager.TeamMemberInfo pLeader)
    {
        // The button is shown first and is hidden again below only when there is neither a leader
        // nor any member.
        mFollowBtn.SetActive(true);
        // When the same non-null leader is passed again, the label is left untouched; a repeated
        // null still re-evaluates visibility in the branch below.
        if (m_pTeamLeader != pLeader)
        {
            m_pTeamLeader = pLeader;
            if (m_pTeamLeader != null)
            {
                if (m_pTeamLeader.roleID.ToString() != RoleCharacter.GetInstance().PlayerModel.RoleId)
                {
                    // isFollow picks 20003 when following and 20001 otherwise.
                    mFollowLabel.text = ManualLangCommon.GetString(TeamlistManager.GetInstance().isFollow ? 20003 : 20001);
                }
                else
                {
                    mFollowLabel.text = ManualLangCommon.GetString(20002);
                }
            }
            else if(memberList.Count>0)
            {
                mFollowLabel.text = ManualLangCommon.GetString(20002);
            }
            else
            {
                mFollowBtn.SetActive(false);
            }
        }
        else if (pLeader == null)
        {
            if(memberList.Count>0)
            {
                mFollowLabel.text = ManualLangCommon.GetString(20002);
            }
            else
            {
                mFollowBtn.SetActive(false);
            }
            
        }
    }
}
