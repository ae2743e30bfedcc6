/*
 * Builds the guild-war and guild-rob panels, the list rows they fill, and a module that registers
 * four of the rob panels by id. The panels share one lifecycle from their base class.
 * OnPostWidgetAssemble captures widgets by GameObject name as the layout is built. The panels that
 * show data keep the server message passed to OnStart, then push it into labels and container
 * grids in OnStart or OnOpenComplete. Each grid gets a row prefab during assembly, and that row's
 * SetContentImpl receives one element of the message list; clicks either close a panel or build a
 * request by numeric id and send it through GameServerHelper.
 */
using UnityEngine;
using Albenor.Commons.Network;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoGuildWar;
using ProtoGuild;
using ProtoMap;


/// <summary>
/// Result panel for a guild fight, driven by one C0784 notify message. Whether the layout has the
/// win/lose sprite widget decides the view: with it, the panel shows a finished result; without it,
/// the panel is a live view whose time label keeps counting up.
/// </summary>
public class UnionFightResult : ASteinUIBase
{
    private UILabel m_pUnionName1;
    private UILabel m_pUnionName2;
    private UILabel m_pUnionScore1;
    private UILabel m_pUnionScore2;
    private UISprite m_pWinOrLose;
    private GameObject m_pClose;
    private UILabel m_pTime;
    private ContainerWidget m_pMemberTable1;
    private ContainerWidget m_pMemberTable2;

    /// <summary>
    /// Set only in OnStart and read by OnOpenComplete and the timer handler, so the panel must be
    /// opened with a message of this type.
    /// </summary>
    private C0784_GuildWarResultNotifyMessage m_pMsg;

    /// <summary>
    /// Created lazily in OnOpenComplete, and only when no win/lose sprite was assembled; it is kept
    /// across reopenings and stopped in OnStop.
    /// </summary>
    private SteinTimer m_pTimer;
    /// <summary>
    /// Realtime clock value taken when the timer starts; on each tick, the seconds elapsed since
    /// then are added to battleTime.
    /// </summary>
    private float m_pCurTime;

    public override void OnStart(object param = null)
    {
        // The as-cast gives null for a param of another type; the alert is shown only when param
        // itself is null.
        if(param != null)
        {
            m_pMsg = param as C0784_GuildWarResultNotifyMessage;
        }
        else
        {
            AlertHelper.Text("uion fight result data is null!!", 3f);
        }
    }

    public override void OnOpenBegin()
    {
        // Opening the result stops path movement and switches auto-fight off before the panel
        // shows.
        RoleCharacter.GetInstance().StopPathMove();
        AutoFightManager.GetInst().SetAutoFightState(false,false);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        // The left side is always the player's own guild and the right side the opponent, matching
        // MemberTable1 and MemberTable2.
        m_pUnionScore1.text = m_pMsg.selfScore.ToString();
        m_pUnionScore2.text = m_pMsg.targetScore.ToString();
        m_pUnionName1.text = m_pMsg.selfGuildName;
        m_pUnionName2.text = m_pMsg.targetGuildName;

        if(m_pWinOrLose != null)
        {
            // Sprite choice by type: negative values use S_PvpVS, 1 uses yb_sl, and every other
            // value, including 0 and 2, falls through to yb_sb.
            if(m_pMsg.type < 0)
            {
                m_pWinOrLose.spriteName = "S_PvpVS";
            }
            else if(m_pMsg.type == 1)
            {
                m_pWinOrLose.spriteName = "yb_sl";
            }
            else
            {
                m_pWinOrLose.spriteName = "yb_sb";
            }
        }

        // Rows are built from the proto lists, and Reposition lays each grid out again after its
        // children change.
        m_pMemberTable1.SetContents(m_pMsg.selfItem.ToArray());
        m_pMemberTable2.SetContents(m_pMsg.targetItem.ToArray());
        m_pMemberTable1.container.Reposition();
        m_pMemberTable2.container.Reposition();

        // The label first shows the fixed battleTime and is hidden when that is 0 or less; in the
        // live view the timer then overwrites it on every tick.
        m_pTime.text = StringUtils.GetTimeStr(m_pMsg.battleTime);
        m_pTime.gameObject.SetActive(m_pMsg.battleTime > 0);
        // With no sprite this is the live view, so the shown time starts at battleTime and grows
        // with real time.
        if (m_pWinOrLose == null)
        {
            if (m_pTimer == null)
            {
                m_pTimer = SteinTimer.GenerateInfinitIntervalTimer();
            }
            // Removing before adding keeps exactly one subscription when OnOpenComplete runs again
            // on a reused timer; removing a handler that is not subscribed does nothing in C#.
            m_pTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
            m_pTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
            // realtimeSinceStartup is not scaled by Time.timeScale, so the count keeps going even
            // if game time is slowed or paused.
            m_pCurTime = Time.realtimeSinceStartup;
            m_pTimer.StartTimer(0, 0.5f);
        }
    }

    /// <summary>
    /// Only TIMER_REPEAT events update the label; all other timer events are ignored.
    /// </summary>
    void HandleOnSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.TIMER_REPEAT)
        {
            // Example: battleTime 30 with 2.6 s elapsed gives (int)32.6 = 32 seconds, because the
            // cast truncates toward zero.
            int sec = (int)(m_pMsg.battleTime + Time.realtimeSinceStartup - m_pCurTime);
            m_pTime.text = StringUtils.GetTimeStr(sec);
            m_pTime.gameObject.SetActive(sec > 0);
        }
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        // Widgets are matched first by widget type and then by GameObject name, so a name under
        // the wrong type is never captured; Sprite and CloseBtn are looked up under LableWidget.
        switch (widget.data.type)
        {
            case SteinUIWidgetType.ContainerWidget:
                switch (widget.widgetGo.name)
                {
                    case "MemberTable1":
                        m_pMemberTable1 = widget as ContainerWidget;
                        // Each table gets its own row prefab, and both prefabs are driven by
                        // UnionFightResultMember through EnsureComponent on the loaded object.
                        var pUnionFightResultMember = SteinGeneralUtils.EnsureComponent<UnionFightResultMember>
                            (Module.LoadGameObject("UnionFightMemberItem"));
                        m_pMemberTable1.SetPrefab(pUnionFightResultMember);
                        break;
                    case "MemberTable2":
                        m_pMemberTable2 = widget as ContainerWidget;
                        var pUnionOtherFightResultMember = SteinGeneralUtils.EnsureComponent<UnionFightResultMember>
                            (Module.LoadGameObject("UnionOtherFightMemberItem"));
                        m_pMemberTable2.SetPrefab(pUnionOtherFightResultMember);
                        break;
                }
                break;
            case SteinUIWidgetType.LableWidget:
                switch (widget.widgetGo.name)
                {
                    case "Name1":
                        m_pUnionName1 = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Name2":
                        m_pUnionName2 = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Score1":
                        m_pUnionScore1 = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Score2":
                        m_pUnionScore2 = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Sprite":
                        m_pWinOrLose = widget.widgetGo.GetComponent<UISprite>();
                        break;
                    case "CloseBtn":
                        m_pClose = widget.widgetGo;
                        // The close button is wired at assembly time, so the handler exists before
                        // any data arrives.
                        UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                        break;
                    case "Time":
                        m_pTime = widget.widgetGo.GetComponent<UILabel>();
                        break;
                }
                break;
        }
    }


    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override string DefaultLayer { get { return "main"; } }

    public override string Displayer { get { return "Main"; } }

    public override void OnStop(object param = null)
    {
        // The handler is unsubscribed before the timer stops; m_pTimer itself is kept so a later
        // OnOpenComplete can restart it.
        if (m_pTimer != null)
        {
            m_pTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
            m_pTimer.StopTimer();
        }
    }

    public void OnCloseClick(GameObject pObj)
    {
        // The sprite's presence marks the finished-result view. Only there does closing first send
        // a map exit request (id 212) with an empty C0212 payload; in the live view, closing just
        // closes this panel.
        var isWin = m_pWinOrLose != null;
        if(true == isWin)
        {
            var p = new C0212_MapExitReqMessage();
            var msg = GameServerHelper.GetInstance().GetMessage(212);
            msg.SetData(p);
            GameServerHelper.GetInstance().SendMessage(msg);
        }
        SelfClose();
    }
}

/// <summary>
/// One member row, filling name, level, kill, death, score and battle-score labels and a career
/// head icon from a GuildWarRoleItem.
/// </summary>
public class UnionFightResultMember : ASUIItemBase
{
    private UILabel m_pName;
    private UILabel m_pLevel;
    private UIIcon m_pIcon;
    private GameObject m_pBtn;
    private UILabel m_pFightScore;
    private UILabel m_pKillNum;
    private UILabel m_pDeathTime;
    private UILabel m_pSocre;
    private GameObject m_pMine;

    private GuildWarRoleItem m_pRoleItem;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        var type = widget.data.type;
        // Only widgets of LableWidget type are captured here, including the Icon, Btn and Mine
        // objects.
        switch (type)
        {
            case SteinUIWidgetType.LableWidget:
                switch (widget.widgetGo.name)
                {
                    case "Name":
                        m_pName = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Level":
                        m_pLevel = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Icon":
                        m_pIcon = widget.widgetGo.GetComponent<UIIcon>();
                        break;
                    case "Btn":
                        m_pBtn = widget.widgetGo;
                        break;
                    case "Fight":
                        m_pFightScore = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Kill":
                        m_pKillNum = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Death":
                        m_pDeathTime = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Score":
                        m_pSocre = widget.widgetGo.GetComponent<UILabel>();
                        break;
                    case "Mine":
                        m_pMine = widget.widgetGo;
                        break;
                }
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        // Null content only logs, so the row keeps whatever it showed before.
        if (content == null)
        {
            Debug.Log("item data is null");
            return;
        }

        m_pRoleItem = content as GuildWarRoleItem;
        m_pName.text = m_pRoleItem.roleName;
        m_pLevel.text = m_pRoleItem.roleLevel.ToString();

        if(m_pMine != null)
        {
            // The Mine marker compares strings, since roleId goes through ToString before being
            // matched against the player model's RoleId; it is only touched when the layout has
            // that object.
            m_pMine.SetActive(m_pRoleItem.roleId.ToString() == RoleCharacter.GetInstance().PlayerModel.RoleId);
        }

        m_pKillNum.text = m_pRoleItem.killNum.ToString();
        m_pDeathTime.text = m_pRoleItem.deadNum.ToString();
        m_pSocre.text = m_pRoleItem.score.ToString();
        m_pFightScore.text = m_pRoleItem.battleScore.ToString();

        // The head icon is chosen from career and headIcon together.
        CommonTools.SetCareerHead(m_pIcon,
            m_pRoleItem.career, m_pRoleItem.headIcon);
    }
}

/// <summary>
/// Rule text panel: the string passed at start is put into the Info label once the panel has
/// opened.
/// </summary>
public class UnionFightRuleUI : ASteinUIBase
{
    UILabel infoLabel;
    string mContent;


    #region Ui base

    public override void OnStart(object param)
    {
        // A param that is not a string gives null content for the label.
        mContent = param as string;
    }

    public override void OnOpenBegin()
    {
        // Paired with ShowOrHideUI(true) in OnStop, so whatever this call switches off is switched
        // back when the panel stops.
        CommonTools.ShowOrHideUI(false);
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        infoLabel.text = mContent;
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        var name = widget.widgetGo.name;
        // Matched by GameObject name only, whatever the widget type.
        switch (name)
        {
            case "Info":
                infoLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override string DefaultLayer { get { return "main"; } }

    public override string Displayer { get { return "Main"; } }

    public override void OnStop(object param = null)
    {
        CommonTools.ShowOrHideUI(true);
    }

    public void OnClickClose()
    {
        SelfClose();
    }

    #endregion
}

/// <summary>
/// Guild ranking list panel: assembly binds the Close click, sets the UnionRankItem prefab on the
/// grid and captures four labels by name.
/// </summary>
public class UnionRankListUI : ASteinUIBase
{
    private ContainerWidget mUnionRankGrid;

    UILabel m_Name;
    UILabel m_Level;
    UILabel m_Ranking;
    UILabel m_Liveness;

    #region Ui base

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        var name = widget.widgetGo.name;
        switch (name)
        {
            case "Close":
                // Clicking Close closes this panel.
                UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) =>
                {
                    SelfClose();
                };
                break;
            // The case string UnionlRankGrid must match the layout object's name exactly,
            // including its spelling.
            case "UnionlRankGrid":
                mUnionRankGrid = widget as ContainerWidget;
                var item = SteinGeneralUtils.EnsureComponent<UnionRankItem>(Module.LoadGameObject("UnionRankItem"));
                mUnionRankGrid.SetPrefab(item);
                break;
            case "Name":
                m_Name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Level":
                m_Level = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Ranking":
                m_Ranking = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Liveness":
                m_Liveness = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override string DefaultLayer { get { return "main"; } }

    public override string Displayer { get { return "Main"; } }

    public override void OnStart(object param)
    {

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

    }

    public override void OnStop(object param)
    {

    }

    #endregion
}

/// <summary>
/// Row for the guild ranking list, capturing four labels by GameObject name.
/// </summary>
public class UnionRankItem : ASUIItemBase
{
    UILabel m_Name;
    UILabel m_Level;
    UILabel m_Ranking;
    UILabel m_Liveness;

    public override void SetContentImpl(object content)
    {
        if(content == null)
        {
            return;
        }
    }

    #region UI base

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        var name = widget.widgetGo.name;
        switch (name)
        {
            case "Name":
                m_Name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Level":
                m_Level = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Ranking":
                m_Ranking = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Liveness":
                m_Liveness = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    #endregion
}

/// <summary>
/// Boss panel for a guild rob. It shows the boss head, name and description and lists the quests
/// from a C1585 notify; it also lets the player walk to the boss or send a summon request.
/// </summary>
public class UnionResFightBOSSUI : ASteinUIBase
{
    private ContainerWidget mUnionRankGrid;

    UIIcon m_Bossicon;
    UILabel m_BossName;
    UILabel m_BossUpTime;

    GameObject mTogether;

    /// <summary>
    /// Public, and read by the Boss click lambda at click time, so the walk target follows whatever
    /// message is stored here then.
    /// </summary>
    public ProtoGuildRob.C1585_GuildRobQuestNotifyMessage msg;

    #region Ui base

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        var name = widget.widgetGo.name;
        switch (name)
        {
            case "Together":
                mTogether = widget.widgetGo;
                // Visibility depends on whether the current position id may summon members;
                // OnStart sets it again so it matches the position at open time.
                mTogether.SetActive(UnionInfoManager.GetInstance().IsSummonMember(UnionInfoManager.GetInstance().mPositonID));
                UIEventListener.Get(widget.widgetGo).onClick = (GameObject o) =>
                {
                    // Sends request id 1725 with an empty C1725 payload.
                    var p = new C1725_GuildSummonMembersReqMessage();
                    var msgs = GameServerHelper.GetInstance().GetMessage(1725);
                    msgs.SetData(p);
                    GameServerHelper.GetInstance().SendMessage(msgs);
                };
                break;
            case "UnionlRankGrid":
                mUnionRankGrid = widget as ContainerWidget;
                var item = SteinGeneralUtils.EnsureComponent<UnionResBOSSItem>(Module.LoadGameObject("UnionResBOSSItem"));
                mUnionRankGrid.SetPrefab(item);
                break;
            case "Boss":
                m_Bossicon = widget.widgetGo.GetComponent<UIIcon>();
                UIEventListener.Get(widget.widgetGo).onClick = (o) =>
                {
                    // The boss x and y become world x and z at height 0, and 0 is passed as the
                    // second argument.
                    RoleCharacter.GetInstance().AutoGotoPos(new NavSession(new Vector3((float)msg.bossItem.x, 0, (float)msg.bossItem.y)), 0);
                };
                break;
            case "BossName":
                m_BossName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "BossUpTime":
                m_BossUpTime = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    /// <summary>
    /// This panel uses the under_main layer, while the other panels here use main.
    /// </summary>
    public override string DefaultLayer { get { return "under_main"; } }

    public override string Displayer { get { return "Main"; } }

    /// <summary>
    /// OnStart reads mUnionRankGrid, m_Bossicon and mTogether, so widget assembly must finish
    /// before it runs; a param of another type leaves msg null.
    /// </summary>
    public override void OnStart(object param)
    {
        msg = param as ProtoGuildRob.C1585_GuildRobQuestNotifyMessage;
        UpQuest(msg);
        SetBossMessage(msg.bossItem);
        mTogether.SetActive(UnionInfoManager.GetInstance().IsSummonMember(UnionInfoManager.GetInstance().mPositonID));
    }

    /// <summary>
    /// Copies headResId into the icon, npcName into the name label and desc into the BossUpTime
    /// label.
    /// </summary>
    public void SetBossMessage(ProtoGuildRob.GuildRobBossItem item)
    {
        m_Bossicon.IconID = item.headResId;
        m_BossName.text = item.npcName;
        m_BossUpTime.text = item.desc;
    }

    /// <summary>
    /// Clearing first makes repeated calls replace the list rather than append to it; the method is
    /// public, so a newer notify can be passed in while the panel is open.
    /// </summary>
    public void UpQuest(ProtoGuildRob.C1585_GuildRobQuestNotifyMessage mm)
    {
        mUnionRankGrid.container.Clear();
        mUnionRankGrid.SetContents(mm.questItems.ToArray());
        mUnionRankGrid.container.Reposition();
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

    }

    public override void OnStop(object param)
    {

    }

    #endregion
}

/// <summary>
/// Quest row in the boss panel: its status text, task text and Set marker follow the quest state,
/// and clicking the Sprite object runs the quest.
/// </summary>
public class UnionResBOSSItem : ASUIItemBase
{
    UILabel mTask;
    GameObject mSet;
    UILabel mState;
    GameObject mRank;

    ProtoGuildRob.GuildRobQuestItem mQuestItem;

    #region UI base

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        var name = widget.widgetGo.name;
        switch (name)
        {
            case "Task":
                mTask = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Set":
                mSet = widget.widgetGo;
                break;
            case "State":
                mState = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Sprite":
                mRank = widget.widgetGo;
                UIEventListener.Get(mRank).onClick = OnItemClick;
                break;
        }
    }

    /// <summary>
    /// Null content returns early, and the row keeps its previous text.
    /// </summary>
    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            return;
        }
        mQuestItem = content as ProtoGuildRob.GuildRobQuestItem;
        SetQuest(mQuestItem.state);
    }

    /// <summary>
    /// Only state 3 shows the Set object. States -1 and 4 prefix the task text with the NGUI colour
    /// tag [7A7E8A], while 3 and any other state use plain text; every branch passes false to
    /// GraySprite.
    /// </summary>
    void SetQuest(int state)
    {
        switch (state)
        {
            case -1:        // 未接取
                mState.text = ManualLangCommon.GetString(1001112);
                mSet.SetActive(false);
                ColorUtils.GraySprite(mRank.GetComponent<UISprite>(),false);
                // Example: condNum 5, curCondNum 2 and desc D give D（2/5）. When condNum is 0 or
                // less, only desc is shown, without the colour tag.
                mTask.text = mQuestItem.condNum > 0 ? 
                    string.Format("[7A7E8A]{0}（{1}/{2}）", mQuestItem.desc, mQuestItem.curCondNum, mQuestItem.condNum) : mQuestItem.desc;
                break;
            case 4:        // 进行中
                mState.text = ManualLangCommon.GetString(1001113);
                mSet.SetActive(false);
                ColorUtils.GraySprite(mRank.GetComponent<UISprite>(), false);
                mTask.text = mQuestItem.condNum > 0 ?
                    string.Format("[7A7E8A]{0}（{1}/{2}）", mQuestItem.desc, mQuestItem.curCondNum, mQuestItem.condNum) : mQuestItem.desc;
                break;
            case 3:        // 可提交
                mState.text = ManualLangCommon.GetString(1001114);
                mSet.SetActive(true);
                ColorUtils.GraySprite(mRank.GetComponent<UISprite>(), false);
                mTask.text = mQuestItem.condNum > 0 ?
                    string.Format("{0}（{1}/{2}）", mQuestItem.desc, mQuestItem.curCondNum, mQuestItem.condNum) : mQuestItem.desc;
                break;
            default:
                // Unknown states clear the status label but still show the task text.
                mState.text = string.Empty;
                mSet.SetActive(false);
                ColorUtils.GraySprite(mRank.GetComponent<UISprite>(), false);
                mTask.text = mQuestItem.condNum > 0 ?
                    string.Format("{0}（{1}/{2}）", mQuestItem.desc, mQuestItem.curCondNum, mQuestItem.condNum) : mQuestItem.desc;
                break;
        }
    }

    #endregion

    public void OnItemClick(GameObject pObj)
    {
        // Auto-follow is stopped first. Then the quest manager processes the quest id, and the
        // quest module receives a click operation with the same id.
        AutoFollowManager.GetInst().StopAutoFollowState();
        RoleCharacter.GetInstance().RolePlayer.questManager.ProcessQuest(mQuestItem.questId);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.operatQuestClick, mQuestItem.questId);

    }

}

/// <summary>
/// Item cell for rob reward goods: icon, count, quality frame, level, effect and chip flag are all
/// filled from one ItemCell.
/// </summary>
public class UnionResFightGoodsItem : ASUIItemBase
{
    UILabel numLabel;
    UISprite qualityFrame;
    UIIcon icon;
    public UIButton mClick;
    UILabel levelLabel;
    GameObject mEffect;    // 背景特效(主要是装备有)
    UISprite chip;

    ItemCell mCell;

    #region UI base

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        var name = widget.widgetGo.name;
        switch (name)
        {
            case "frame":
                // Widgets are cast to wrapper types: frame and Chip need SUISpriteWidget, num and
                // level need SUILableWidget, and tips_btn needs SUIButtonWidget, otherwise the
                // as-cast yields null.
                qualityFrame = (widget as SUISpriteWidget).sprite;
                break;
            case "icon":
                icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "num":
                numLabel = (widget as SUILableWidget).lable;
                break;
            case "level":
                levelLabel = (widget as SUILableWidget).lable;
                break;
            case "tips_btn":
                mClick = (widget as SUIButtonWidget).button;
                break;
            case "EFFECT":
                mEffect = widget.widgetGo;
                break;
            case "Chip":
                chip = (widget as SUISpriteWidget).sprite;
                break;
        }
    }
    
    public override void SetContentImpl(object content)
    {
        // This row has no null-content branch, so it needs an ItemCell every time.
        mCell = content as ItemCell;
        // Deactivating and then activating an active object runs OnDisable and OnEnable on its
        // components again.
        gameObject.SetActive(false);
        gameObject.SetActive(true);

        // icon
        NGUITools.SetActive(icon.gameObject, true);
        icon.IconID = mCell.data.imageId;

        // num
        NGUITools.SetActive(numLabel.gameObject, true);
        // A count of 1 shows no number; a count of 3 shows 3.
        numLabel.text = mCell.count == 1 ? string.Empty : mCell.count.ToString();

        // quality frame
        NGUITools.SetActive(qualityFrame.gameObject, true);
        CommonTools.SetQuality(qualityFrame, mCell.data.qualityType);

        // level
        CommonTools.SetGoodsLevel(levelLabel, mCell);

        // 背景特效
        CommonTools.SetGoodsEffect(mEffect, mCell.data.effectId);

        // chip
        CommonTools.SetChipFlag(chip, mCell);

    }



    #endregion

    /// <summary>
    /// Opens item tips for the stored cell with TipsSource.None.
    /// </summary>
    public void OnShowTips()
    {
        TipsUtils.OpenTips(TipsSource.None, mCell);
    }
}

/// <summary>
/// In-battle score ranking for a guild rob: fills a grid from a C1584 response and shows its
/// scoreDesc in the Integral label.
/// </summary>
public class UnionResFightInBattle : ASteinUIBase
{
    GameObject mCloseBtn;
    private ContainerWidget mUnionRankGrid;
    GameObject mNoRankUnion;
    UILabel mIntegral;

    ProtoGuildRob.C1584_GuildRobScoreRespMessage mPanelMsg;

    #region UI base

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        var name = widget.widgetGo.name;
        switch (name)
        {
            case "Bg":
                // The Bg object serves as the close target.
                mCloseBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                break;
            case "UnionlRankGrid":
                mUnionRankGrid = widget as ContainerWidget;
                var item = SteinGeneralUtils.EnsureComponent<UnionResFightRankItem>(Module.LoadGameObject("RankItem"));
                mUnionRankGrid.SetPrefab(item);
                break;
            case "NoRankUnion":
                mNoRankUnion = widget.widgetGo;
                break;
            case "Integral":
                mIntegral = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override string DefaultLayer { get { return "main"; } }

    public override string Displayer { get { return "Main"; } }

    /// <summary>
    /// Refresh runs before the integral label is set; both steps need assembled widgets and a
    /// non-null message.
    /// </summary>
    public override void OnStart(object param)
    {
        mPanelMsg = param as ProtoGuildRob.C1584_GuildRobScoreRespMessage;
        Refresh();
        mIntegral.text = mPanelMsg.scoreDesc;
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

    }

    public override void OnStop(object param)
    {

    }

    void OnCloseClick(GameObject pObj)
    {
        SelfClose();
    }

    void Refresh()
    {
        // NoRankUnion is switched off at the start of every refresh.
        mNoRankUnion.SetActive(false);
        mUnionRankGrid.container.Clear();
        // Rows are added only for a non-empty list, but AddNullItemForContain is called with 5
        // either way; UnionResFightRankItem blanks any row that is given null content.
        if (mPanelMsg.items.Count > 0)
        {
            mUnionRankGrid.SetContents(mPanelMsg.items.ToArray());
        }
        CommonTools.AddNullItemForContain(mUnionRankGrid, 5);
        mUnionRankGrid.container.Reposition();
    }

    #endregion
}
/// <summary>
/// One guild row in the in-battle ranking: the top three rows show a rank sprite and the rest show
/// a number, and clicking a row requests guild details.
/// </summary>
public class UnionResFightRankItem : ASUIItemBase
{
    UILabel mName;
    UISprite mRankSpr;
    UILabel mValue;
    UILabel mRank;

    ProtoGuildRob.GuildRobRankItem pRankItem;

    #region UI base

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        var name = widget.widgetGo.name;
        switch (name)
        {
            case "Name":
                mName = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "RankSpr":
                mRankSpr = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Value":
                mValue = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Rank":
                mRank = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Sprite":
                UIEventListener.Get(widget.widgetGo).onClick = OnItemClick;
                break;
        }
    }

    public override void SetContentImpl(object content)
    {
        if (content == null)
        {
            // Null content blanks all three labels and hides the rank sprite.
            mName.text = string.Empty;
            mRank.text = string.Empty;
            mValue.text = string.Empty;
            mRankSpr.gameObject.SetActive(false);
            return;
        }
        pRankItem = content as ProtoGuildRob.GuildRobRankItem;

        mName.text = pRankItem.guildName;
        mValue.text = pRankItem.score.ToString();
        // The rank is the inherited id plus one, so id 0 shows rank 1.
        mRank.text = (id + 1).ToString();

        // ids 0 to 2 (ranks 1 to 3) swap the number label for the sprite from GetIconByRank, and
        // MakePixelPerfect sizes it to its source; id 3 shows the label 4.
        if(id<= 2)
        {
            mRankSpr.gameObject.SetActive(true);
            mRank.gameObject.SetActive(false);
            mRankSpr.spriteName = CommonTools.GetIconByRank(id + 1);
            mRankSpr.MakePixelPerfect();
        }
        else
        {
            mRankSpr.gameObject.SetActive(false);
            mRank.gameObject.SetActive(true);
        }
    }

    #endregion

    void OnItemClick(GameObject pObj)
    {
        // Nothing is sent before a rank item is stored; otherwise request id 1723 carries the
        // guildId.
        if(pRankItem != null)
        {
            var p = new C1723_GuildDetailReqMessage();
            p.id = pRankItem.guildId;
            var msg = GameServerHelper.GetInstance().GetMessage(1723);
            msg.SetData(p);
            GameServerHelper.GetInstance().SendMessage(msg);
        }
    }
}
/// <summary>
/// Full-screen reward panel listing the items of a C1581 response in UnionResFightewardItem rows.
/// </summary>
public class UnionResFightRewardsUI : ASteinUIBase
{
    ContainerWidget mRewardsGrid;
    GameObject mCloseBtn;
    ProtoGuildRob.C1581_GuildRobRewardPanelRespMessage mRewardPanel;

    #region Ui base

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        var name = widget.widgetGo.name;
        switch (name)
        {
            case "RankContain":
                mRewardsGrid = widget as ContainerWidget;
                var item = SteinGeneralUtils.EnsureComponent<UnionResFightewardItem>(Module.LoadGameObject("RewardItem"));
                // The module id is set on the prefab's component before the prefab is given to the
                // grid.
                item._moduleId = Module.ModuleID;
                mRewardsGrid.SetPrefab(item);
                break;
            case "Close":
                mCloseBtn = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override string DefaultLayer { get { return "main"; } }

    public override string Displayer { get { return "Main"; } }

    public override bool FullScreen
    {
        get
        {
            return true;
        }
    }

    void OnCloseClick(GameObject pObj)
    {
        SelfClose();
    }

    public override void OnStart(object param)
    {
        mRewardPanel = param as ProtoGuildRob.C1581_GuildRobRewardPanelRespMessage;
    }

    public override void OnOpenBegin()
    {

    }

    /// <summary>
    /// Clearing before SetContents keeps rows from an earlier open out of the list, and
    /// OnCloseComplete clears the grid again.
    /// </summary>
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mRewardsGrid.container.Clear();
        mRewardsGrid.SetContents(mRewardPanel.items.ToArray());
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        mRewardsGrid.container.Clear();
    }

    public override void OnStop(object param)
    {

    }

    #endregion
}

#region Base Class UnionResFightModule    : ASteinModuleBase

/// <summary>
/// Module that registers four UIs by id: 0 is the main rob panel, 1 rewards, 2 the in-battle
/// ranking and 3 the boss panel. GetOpennedUi takes the same ids to look up an open panel.
/// </summary>
public class UnionResFightModule    : ASteinModuleBase
{    
	public override void ProcessCustomCommand (int operation, object param)
    {
        var pBoss = GetOpennedUi(0) as BossHomeUI;
    }

    protected override void RegistUIs()
    {
        // Each registration pairs an id with a layout name and the panel type built for it.
        RegistUI(new UIRegisttryData(0, "UnionResFightUI", typeof(UnionResFightUI), false));   
        RegistUI(new UIRegisttryData(1, "RewardView", typeof(UnionResFightRewardsUI), false));       
        RegistUI(new UIRegisttryData(2, "UnionResFightRankInBattle", typeof(UnionResFightInBattle), false));       
        RegistUI(new UIRegisttryData(3, "UnionResFightBOSSUI", typeof(UnionResFightBOSSUI), false));       
    }
    #region Implementation of ISteinModuleBase

    /// <summary>
    /// Gets the module ID.
    /// </summary>
    /// <value>The module ID.</value>    
    public override int ModuleID
    {
        get { return XBModuleDefine.DefineUnionResFight.MODULE_ID; }
    }

    /// <summary>
    /// Gets the name of the module.
    /// </summary>
    /// <value>The name of the module.</value>    
    public override string ModuleName
    {
        get { return "UnionResFight"; }
    }

    #endregion
}

#endregion
