using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using ProtoChat;
using ProtoTeam;
using Xunit;
using static ClientHelpers;

/// <summary>
/// The social jobs on the started client: chat, friends, mail and team messages handed by the game connection to
/// their GameMain*Manager handler, and the requests those jobs send.
/// </summary>
[Collection("Client")]
public class SocialJobTests
{
    const string Me = "7001";

    public SocialJobTests(ClientStartFixture client)
    {
        RoleCharacter.GetInstance().RolePlayer.SetRoleId(Me);
        // Forget the last send, so Sent sees only this test's.
        GameServerHelper.GetInstance().ResetPreMsg();
        typeof(GameServerHelper).GetField("mPreMsgId", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(GameServerHelper.GetInstance(), 0);
    }

    static C1802_ChatRouteNotifyMessage Chat(int channel, int sender, string content, int recver = 0)
    {
        C1802_ChatRouteNotifyMessage msg = new C1802_ChatRouteNotifyMessage { channelType = channel, content = content, text = true };
        msg.sender = new ChatRoleItem { roleId = sender, roleName = "r" + sender, roleLevel = 10, career = 1 };
        if (recver != 0)
            msg.recver = new ChatRoleItem { roleId = recver, roleName = "r" + recver, roleLevel = 12, career = 2 };
        return msg;
    }

    // 1802: a chat line is kept in the chat list; broadcasts go to their own list (a trumpet first); an area line
    // that no role sent becomes a system line; a line with no sender or on a shielded channel is not kept.
    [Fact]
    public void ChatRouteNotifyKeepsLinesByChannel()
    {
        ChatMessageManager chat = ChatMessageManager.GetInstance();
        chat.Clear();
        chat.mShieldList.Clear();
        Deliver(1802, Chat((int)ChatMessageManager.ChannelType.WORLD, 5, "hello"));
        Deliver(1802, Chat((int)ChatMessageManager.ChannelType.BROADCAST, 6, "news"));
        Deliver(1802, Chat((int)ChatMessageManager.ChannelType.TRUMPET, 7, "loud"));
        Deliver(1802, Chat((int)ChatMessageManager.ChannelType.AREA, -1, "title"));
        Deliver(1802, new C1802_ChatRouteNotifyMessage { channelType = (int)ChatMessageManager.ChannelType.WORLD, content = "nobody" });
        chat.mShieldList.Add((int)ChatMessageManager.ChannelType.TEAM);
        Deliver(1802, Chat((int)ChatMessageManager.ChannelType.TEAM, 8, "hidden"));
        chat.mShieldList.Clear();

        List<C1802_ChatRouteNotifyMessage> lines = chat.GetMessageList();
        Assert.Equal(new[] { "hello", "news", "loud", "title" }, lines.ConvertAll(m => m.content).ToArray());
        Assert.Equal((int)ChatMessageManager.ChannelType.SYSTEM, lines[3].channelType);
        Assert.Equal(new[] { "loud", "news" }, chat.GetBroadcast().ConvertAll(m => m.content).ToArray());
        chat.Clear();
    }

    // A chat line's layout for the chat screens: it wraps at the width (the short form cuts with "..."), and a role's
    // "#NNN" becomes face NNN at its place on the line, while on the system channel it stays text.
    [Fact]
    public void ChatLineLayoutWrapsAndPlacesFaces()
    {
        ChatMessageManager chat = ChatMessageManager.GetInstance();
        ChatContent wrapped = chat.GetMessageContent(Chat((int)ChatMessageManager.ChannelType.WORLD, 5, "abcdefghijklmno"), 100, 20, 4);
        Assert.Equal("abcdefghij\nklmno", wrapped.mText);
        Assert.Null(wrapped.mFaces);
        Assert.Equal("abcdefghij...", chat.GetMessageShortContent(Chat((int)ChatMessageManager.ChannelType.WORLD, 5, "abcdefghijklmno"), 100, 20, 4).mText);

        ChatContent face = chat.GetMessageContent(Chat((int)ChatMessageManager.ChannelType.WORLD, 5, "hi#012"), 200, 20, 4);
        ChatFace only = Assert.Single(face.mFaces);
        Assert.Equal(12, only.mID);
        Assert.Equal(40f, only.mPos.x);
        Assert.DoesNotContain("#012", face.mText);
        ChatContent system = chat.GetMessageContent(Chat((int)ChatMessageManager.ChannelType.SYSTEM, 5, "hi#012"), 200, 20, 4);
        Assert.Null(system.mFaces);
        Assert.Equal("hi#012", system.mText);
    }

    // A private line lists the other party as a recent contact, first in the list: the sender of a line to me, the
    // receiver of my own line; a contact already listed moves to the front and counts as online.
    [Fact]
    public void PrivateChatListsThePartnerFirstAmongRecentContacts()
    {
        ChatMessageManager.GetInstance().Clear();
        List<ProtoFriend.FriendPanelItem> last = FriendManager.GetInstance().GetLast();
        last.Clear();
        int me = int.Parse(Me);
        Deliver(1802, Chat((int)ChatMessageManager.ChannelType.PRIVATE, 11, "hi", me));
        Deliver(1802, Chat((int)ChatMessageManager.ChannelType.PRIVATE, me, "yo", 12));
        Assert.Equal(new[] { 12, 11 }, last.ConvertAll(f => f.baseItem.id).ToArray());
        last[1].online = false;
        Deliver(1802, Chat((int)ChatMessageManager.ChannelType.PRIVATE, 11, "again", me));
        Assert.Equal(new[] { 11, 12 }, last.ConvertAll(f => f.baseItem.id).ToArray());
        Assert.True(last[0].online);
        Assert.Equal((int)EnumFriendRelationType.YourFans, last[0].type);
        last.Clear();
        ChatMessageManager.GetInstance().Clear();
    }

    // The private-chat screen's lists: recent partners newest first, one entry each (a line to them and from them is
    // one partner); the lines with one partner; and my own recent lines.
    [Fact]
    public void RecentPrivatePartnersAreOneEntryEach()
    {
        ChatMessageManager chat = ChatMessageManager.GetInstance();
        chat.Clear();
        int me = int.Parse(Me);
        Deliver(1802, Chat((int)ChatMessageManager.ChannelType.PRIVATE, 11, "a", me));
        Deliver(1802, Chat((int)ChatMessageManager.ChannelType.PRIVATE, me, "b", 11));
        Deliver(1802, Chat((int)ChatMessageManager.ChannelType.WORLD, 14, "w", 0));
        Deliver(1802, Chat((int)ChatMessageManager.ChannelType.PRIVATE, 12, "c", me));

        List<C1802_ChatRouteNotifyMessage> partners = chat.GetMyNearPlayer();
        Assert.Equal(new[] { "c", "b" }, partners.ConvertAll(m => m.content).ToArray());
        Assert.Equal(new[] { "a", "b" }, chat.GetMyNearPlayerMsg(partners[1]).ConvertAll(m => m.content).ToArray());
        Assert.Equal(new[] { "b" }, chat.GetMyNearMsg().ConvertAll(m => m.content).ToArray());
        chat.Clear();
        FriendManager.GetInstance().GetLast().Clear();
    }

    // 1805 says offline lines wait (red point 96); the friend panel's answer then fetches them (1804); their answer
    // adds each as a private line to me and lights the chat red point 95 per sender, which goes out with the last one.
    [Fact]
    public void OfflineChatIsFetchedWithTheFriendPanelAndMarksItsSenders()
    {
        ChatMessageManager chat = ChatMessageManager.GetInstance();
        RedPointSystem points = RedPointSystem.GetInstance();
        chat.Clear();
        chat.mRedPointRoleList.Clear();
        points.OnRedPointNomrmalChange(95, false);
        points.OnRedPointNomrmalChange(96, false);

        Deliver(1805, new C1805_ChatHaveOfflineNotifyMessage());
        Assert.True(chat.mNeedOffLineMsg);
        Assert.True(points.IsNormalHavePoint(96));

        ProtoFriend.C1201_FriendPanelRespMessage panel = new ProtoFriend.C1201_FriendPanelRespMessage();
        panel.typeItems.Add(new ProtoFriend.FriendRelationTypeItem());
        panel.typeItems.Add(new ProtoFriend.FriendRelationTypeItem());
        Deliver(1201, panel);
        Assert.NotNull(FriendManager.GetInstance().mType2);
        Sent<C1804_ChatFetchOfflineReqMessage>(1804);

        C1804_ChatFetchOfflineRespMessage offline = new C1804_ChatFetchOfflineRespMessage();
        offline.msgs.Add(new MsgItem { sender = new ChatRoleItem { roleId = 21, roleName = "a" }, content = "one" });
        offline.msgs.Add(new MsgItem { sender = new ChatRoleItem { roleId = 22, roleName = "b" }, content = "two" });
        Deliver(1804, offline);
        Assert.False(chat.mNeedOffLineMsg);
        C1802_ChatRouteNotifyMessage first = chat.GetMessageList()[0];
        Assert.Equal((int)ChatMessageManager.ChannelType.PRIVATE, first.channelType);
        Assert.Equal(int.Parse(Me), first.recver.roleId);
        Assert.Equal(new[] { "one", "two" }, chat.GetMessageList().ConvertAll(m => m.content).ToArray());
        Assert.True(points.IsNormalHavePoint(95));
        chat.RemovePoint(21);
        Assert.True(points.IsNormalHavePoint(95));
        chat.RemovePoint(22);
        Assert.False(points.IsNormalHavePoint(95));
        chat.Clear();
        FriendManager.GetInstance().GetLast().Clear();
    }

    // 1815: the lines of a speaker who was cleared (blocked) leave the chat list; the others stay.
    [Fact]
    public void ChatClearRemovesTheSpeakersLines()
    {
        ChatMessageManager chat = ChatMessageManager.GetInstance();
        chat.Clear();
        Deliver(1802, Chat((int)ChatMessageManager.ChannelType.WORLD, 31, "spam"));
        Deliver(1802, Chat((int)ChatMessageManager.ChannelType.WORLD, 32, "fine"));
        Deliver(1802, Chat((int)ChatMessageManager.ChannelType.AREA, 31, "more spam"));
        Deliver(1815, new C1815_ChatClearNotifyMessage { speakerId = "31" });
        Assert.Equal(new[] { "fine" }, chat.GetMessageList().ConvertAll(m => m.content).ToArray());
        chat.Clear();
    }

    // Chat rooms: a successful enter (1810) is kept, a refused one keeps the last; the anchors' answer (1812) is kept and
    // leaving the room (1811) empties its anchors, a refused leave does not.
    [Fact]
    public void ChatRoomEnterAnchorsAndLeave()
    {
        ChatMessageManager chat = ChatMessageManager.GetInstance();
        Deliver(1810, new C1810_ChatRoomEnterRespMessage { result = 1, info = "in" });
        Deliver(1810, new C1810_ChatRoomEnterRespMessage { result = 2, info = "full" });
        Assert.Equal("in", chat.mMsg1810.info);

        C1812_ChatRoomAnchorRespMessage anchors = new C1812_ChatRoomAnchorRespMessage();
        anchors.anchors.Add(new ChatAnchorItem());
        anchors.anchors.Add(new ChatAnchorItem());
        Deliver(1812, anchors);
        Assert.Equal(2, chat.mMsg1812.anchors.Count);
        Deliver(1811, new C1811_ChatRoomExitRespMessage { result = 0, info = "no" });
        Assert.Equal(2, chat.mMsg1812.anchors.Count);
        Deliver(1811, new C1811_ChatRoomExitRespMessage { result = 1 });
        Assert.Empty(chat.mMsg1812.anchors);
    }

    // A refused chat line (1801), block (1208) or team recruit (2612) shows the server's reason in the toast.
    [Fact]
    public void RefusalsToastTheServersReason()
    {
        Deliver(1801, new C1801_ChatSendRespMessage { success = false, info = "Too fast" });
        ToastShows("Too fast");
        Deliver(1208, new ProtoFriend.C1208_FriendBlockAddRespMessage { success = false, info = "Already blocked" });
        ToastShows("Already blocked");
        Deliver(2612, new C2612_TeamRecruitRespMessage { flag = 0, failInfo = "No slot" });
        ToastShows("No slot");
    }

    // Sending a chat line: colour codes are stripped and, with translation off, it goes out as 1801 with no language.
    [Fact]
    public void ChatSendStripsColourCodesAndSendsTheLine()
    {
        C1801_ChatSendReqMessage req = new C1801_ChatSendReqMessage { channelType = 4, content = "[ff0000]red[-] and [00ff00ff]green", text = true, language = "xx" };
        ChatMessageManager.GetInstance().SendLanguageInCheck(req);
        C1801_ChatSendReqMessage sent = Sent<C1801_ChatSendReqMessage>(1801);
        Assert.Equal("red[-] and green", sent.content);
        Assert.Equal(4, sent.channelType);
        Assert.True(string.IsNullOrEmpty(sent.language));
    }

    // 1005: a new mail puts one mail entry in the message list; while it is there, more new mails add none.
    [Fact]
    public void NewMailNoticeKeepsOneMailEntry()
    {
        MessageSystemManager messages = MessageSystemManager.GetInstance();
        messages.MessageList.RemoveAll(m => m.IsMailMessage);
        Deliver(1005, new ProtoMail.C1005_MailNewNotifyMessage());
        Assert.True(messages.HaveMailMessageYet());
        Deliver(1005, new ProtoMail.C1005_MailNewNotifyMessage());
        Assert.Single(messages.GetAllMessageList().FindAll(m => m.IsMailMessage));
        messages.MessageList.RemoveAll(m => m.IsMailMessage);
    }

    // The friend module's talk command asks for the friend panel (1201), opens it on recent chats and lists the contact.
    [Fact]
    public void FriendTalkCommandRequestsThePanelOnRecentChats()
    {
        FriendManager.GetInstance().GetLast().Clear();
        ProtoFriend.FriendPanelItem friend = new ProtoFriend.FriendPanelItem { baseItem = new ProtoFriend.FriendBaseItem { id = 61, name = "pal" } };
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFriend.MODULE_ID, XBModuleDefine.DefineFriend.FRIEND_TALK, friend);
        // The module loads on its first call and then runs the command it was given.
        for (int i = 0; i < 30 && FriendManager.GetInstance().mDefaultFocus != 2; i++)
            PlayerLoopRunner.Frame();
        Sent<ProtoFriend.C1201_FriendPanelReqMessage>(1201);
        Assert.Equal(2, FriendManager.GetInstance().mDefaultFocus);
        Assert.Same(friend, FriendManager.GetInstance().GetLast()[0]);
        FriendManager.GetInstance().GetLast().Clear();
    }

    // 1211 asks to confirm a friend's removal; the dialog's OK sends 1210 for that role, marked confirmed.
    [Fact]
    public void FriendRemovalConfirmSendsTheConfirmedRemoval()
    {
        Deliver(1211, new ProtoFriend.C1211_FriendRemoveConfirmNotifyMessage { roleId = 77, roleName = "old" });
        GameMainSocialManager.GetInstance().SendRemoveFriendMsg(null);
        ProtoFriend.C1210_FriendRemoveReqMessage sent = Sent<ProtoFriend.C1210_FriendRemoveReqMessage>(1210);
        Assert.Equal(77, sent.roleId);
        Assert.True(sent.confirm);
    }

    // A friend relation change (1219) keeps the relation types and names the teammate's new relation; a removed
    // friend (1210) is no relation any more, a failed removal changes nothing. 2609 gives my team.
    [Fact]
    public void FriendRelationChangesReachMyTeammates()
    {
        TeamlistManager teams = TeamlistManager.GetInstance();
        teams.LeaveTeam(int.Parse(Me));
        TeamMemberItem mate = Member(71);
        mate.friend = true;
        Deliver(2609, new C2609_TeamDataNotifyMessage { teamItem = Team(95, Member(int.Parse(Me), true), mate) });
        Assert.Equal(95, teams.MyTeam.teamID);
        Assert.Equal(TeamlistManager.Relation.Friend, teams.teammateList()[0].relation);

        ProtoFriend.C1219_FriendRelationNotifyMessage relation = new ProtoFriend.C1219_FriendRelationNotifyMessage { roleId = "71" };
        relation.item = new ProtoFriend.FriendRelationItem { relationType = 2 };
        relation.item.items.Add(new ProtoFriend.FriendRelationTypeItem { leftNumber = 3 });
        relation.item.items.Add(new ProtoFriend.FriendRelationTypeItem { leftNumber = 4 });
        Deliver(1219, relation);
        Assert.Equal(4, FriendManager.GetInstance().mType2.leftNumber);
        Assert.Equal(TeamlistManager.Relation.SiDang, teams.teammateList()[0].relation);

        Deliver(1210, new ProtoFriend.C1210_FriendRemoveRespMessage { roleId = 71, success = false, info = "no" });
        Assert.Equal(TeamlistManager.Relation.SiDang, teams.teammateList()[0].relation);
        Deliver(1210, new ProtoFriend.C1210_FriendRemoveRespMessage { roleId = 71, success = true });
        Assert.Equal(TeamlistManager.Relation.None, teams.teammateList()[0].relation);
        teams.LeaveTeam(int.Parse(Me));
    }

    // The mail screen asks for the newest page (1001, page 0), and a later page by its index, ten mails a page.
    [Fact]
    public void MailListRequestsPagesOfTen()
    {
        FriendModule.ShowMailPanel();
        ProtoMail.C1001_MailListReqMessage first = Sent<ProtoMail.C1001_MailListReqMessage>(1001);
        Assert.Equal(0, first.pageIndex);
        Assert.Equal(10, first.pageSize);
        FriendModule.RequestMailList(3);
        Assert.Equal(3, Sent<ProtoMail.C1001_MailListReqMessage>(1001).pageIndex);
    }

    static TeamMemberItem Member(int id, bool leader = false)
    {
        return new TeamMemberItem { memberId = id, memberName = "m" + id, leader = leader, memberLevel = 20, outwardItem = new TeamMemberOutwardItem { bipResId = id } };
    }

    static TeamItem Team(int id, params TeamMemberItem[] members)
    {
        TeamItem team = new TeamItem { teamId = id, currNum = members.Length, maxNum = 4, indexId = 1 };
        team.teamMember.AddRange(members);
        return team;
    }

    // 2602: a created team becomes mine (a failed create stores nothing); 2608: a joiner takes the first empty slot;
    // 2607: the new leader is the only leader; 2610/2614: a member's level, HP and offline state follow; 2603: a
    // teammate who leaves empties a slot and the rest move up; when I leave, I have no team.
    [Fact]
    public void TeamCreateJoinLeaderAndLeaveKeepMyTeam()
    {
        TeamlistManager teams = TeamlistManager.GetInstance();
        teams.LeaveTeam(int.Parse(Me));
        Deliver(2602, new C2602_TeamCreateRespMessage { flag = 0, failInfo = "no", teamItem = Team(90, Member(int.Parse(Me), true)) });
        Assert.False(teams.InTeam);

        TeamItem created = Team(90, Member(int.Parse(Me), true));
        created.teamMember.Add(new TeamMemberItem { memberId = -1 });
        created.teamMember.Add(new TeamMemberItem { memberId = -1 });
        Deliver(2602, new C2602_TeamCreateRespMessage { flag = 1, teamItem = created });
        Assert.True(teams.InTeam);
        Assert.Equal(90, teams.MyTeam.teamID);
        Assert.True(teams.isLeader());

        Deliver(2608, new C2608_TeamApplyNotifyMessage { teamMember = Member(41) });
        Deliver(2608, new C2608_TeamApplyNotifyMessage { teamMember = Member(42) });
        Assert.Equal(new[] { 41, 42 }, teams.teammateList().ConvertAll(m => m.roleID).ToArray());
        Assert.Equal(3, teams.GetMyTeamCurNum());

        Deliver(2607, new C2607_TeamChangeLeaderNotifyMessage { memberId = 41 });
        Assert.Equal(41, teams.GetTeamLeader().roleID);
        Assert.False(teams.isLeader());

        Deliver(2610, new C2610_TeamMemberDataNotifyMessage { memberId = 42, memberLevel = 33, curHp = 5, maxHp = 9 });
        Deliver(2614, new C2614_TeamMemberStateNotifyMessage { memberId = 42, offline = 1 });
        TeamlistManager.TeamMemberInfo member42 = teams.teammateList().Find(m => m.roleID == 42);
        Assert.Equal(33, member42.memberLevel);
        Assert.Equal(5, member42.curHP);
        Assert.True(member42.isOffLine);

        Deliver(2603, new C2603_TeamLeaveNotifyMessage { roleId = 41 });
        Assert.Equal(new[] { int.Parse(Me), 42, -1 }, teams.MyTeam.teamMember.ConvertAll(m => m.roleID).ToArray());
        Assert.Equal("m42", teams.MyTeam.teamMember[1].memberName);
        Assert.False(teams.IsInTeamForRoleID("41"));

        Deliver(2603, new C2603_TeamLeaveNotifyMessage { roleId = int.Parse(Me) });
        Assert.False(teams.InTeam);
        Assert.Null(teams.MyTeam.teamMember);
        Assert.Empty(teams.teammateList());
    }

    // 2604: an accepted application of type 1 makes the answered team mine, type 0 or a refusal changes nothing;
    // 2621: a changed target's index is kept only on success.
    [Fact]
    public void TeamApplyAndTargetAnswersChangeMyTeamOnSuccessOnly()
    {
        TeamlistManager teams = TeamlistManager.GetInstance();
        teams.LeaveTeam(int.Parse(Me));
        Deliver(2604, new C2604_TeamApplyRespMessage { flag = 1, type = 0, teamItem = Team(70, Member(69, true), Member(int.Parse(Me))) });
        Deliver(2604, new C2604_TeamApplyRespMessage { flag = 0, type = 1, failInfo = "full", teamItem = Team(70, Member(69, true), Member(int.Parse(Me))) });
        Assert.False(teams.InTeam);
        Deliver(2604, new C2604_TeamApplyRespMessage { flag = 1, type = 1, teamItem = Team(70, Member(69, true), Member(int.Parse(Me))) });
        Assert.True(teams.InTeam);
        Assert.Equal(69, teams.GetTeamLeader().roleID);
        Assert.True(teams.IsInTeamForRoleID("69"));

        Deliver(2621, new C2621_TeamChangeTargetRespMessage { flag = 0, indexId = 5, failInfo = "no" });
        Assert.Equal(1, teams.MyTeam.indexID);
        Deliver(2621, new C2621_TeamChangeTargetRespMessage { flag = 1, indexId = 5 });
        Assert.Equal(5, teams.MyTeam.indexID);
        teams.LeaveTeam(int.Parse(Me));
    }

    // Auto-follow: the request (2615, follow 1); its accepted answer turns following on and, with no leader in sight,
    // asks where the leader is (2619); an answer with no map stops following and tells the server (2615, follow 0).
    [Fact]
    public void TeamFollowRequestAnswerAndLostLeader()
    {
        AutoFollowManager follow = AutoFollowManager.GetInst();
        TeamlistManager.GetInstance().LeaveTeam(int.Parse(Me));
        follow.AutoFollow();
        Assert.Equal(1, Sent<C2615_TeamFollowReqMessage>(2615).follow);

        Deliver(2615, new C2615_TeamFollowRespMessage { status = 0, follow = 1, info = "no" });
        Assert.False(follow.IsAutoFollow);
        Deliver(2615, new C2615_TeamFollowRespMessage { status = 1, follow = 1, info = "ok" });
        Assert.True(follow.IsAutoFollow);
        Sent<C2619_TeamFollowWhereLeaderReqMessage>(2619);

        Deliver(2619, new C2619_TeamFollowWhereLeaderRespMessage { mapId = "" });
        Assert.False(follow.IsAutoFollow);
        Assert.Equal(0, Sent<C2615_TeamFollowReqMessage>(2615).follow);
    }

    // 2616: a member's follow state reaches my team through the team module; mine says whether I follow.
    [Fact]
    public void TeamFollowStatusMarksTheFollower()
    {
        TeamlistManager teams = TeamlistManager.GetInstance();
        teams.LeaveTeam(int.Parse(Me));
        Deliver(2609, new C2609_TeamDataNotifyMessage { teamItem = Team(96, Member(81, true), Member(int.Parse(Me))) });
        Assert.False(teams.isFollow);
        Deliver(2616, new C2616_TeamFollowStatusNotifyMessage { roleId = int.Parse(Me), follow = 1 });
        // The team module loads on its first call and then runs the commands it was given.
        for (int i = 0; i < 30 && !teams.isFollow; i++)
            PlayerLoopRunner.Frame();
        Assert.True(teams.isFollow);
        Assert.Equal(0, teams.GetTeamLeader().follow);
        teams.LeaveTeam(int.Parse(Me));
    }

    // The team goals that role enter hands on: items of one goal merge into one goal with a level range each; my goals
    // are those I am level enough for; a goal's team index is found by its range's lowest level.
    [Fact]
    public void TeamGoalsMergeRangesAndKeepMineByLevel()
    {
        TeamBaseManager goals = TeamBaseManager.GetInstance();
        goals.ClearTeamInfo();
        RoleCharacter.GetInstance().RolePlayer.SetLevel(40);
        List<TeamBaseItem> items = new List<TeamBaseItem>
        {
            new TeamBaseItem { targetType = 1, targetId = 5, minLevel = 10, maxLevel = 30, indexId = 11, targetName = "Cave", maxMember = 3 },
            new TeamBaseItem { targetType = 1, targetId = 5, minLevel = 31, maxLevel = 60, indexId = 12, targetName = "Cave", maxMember = 3 },
            new TeamBaseItem { targetType = 2, targetId = 3, minLevel = 70, maxLevel = 80, indexId = 21, targetName = "Peak", maxMember = 5 },
        };
        goals.setInfo(items);
        goals.setInfo(items);

        Assert.Equal(2, goals.teamBaseList.Count);
        Assert.Equal(2, goals.teamBaseList[0].levelLimitList.Count);
        Assert.Equal("Peak", goals.GetTeamInfoByIndexID(21).targetName);
        Assert.Equal(5, goals.GetTargetMaxMemberCountByID(2, 3));
        Assert.Equal(new[] { 1 }, goals.AllTargetTypeList().ToArray());
        Assert.Equal(12, goals.getIndexID(1, 5, 31));
        Assert.Equal(-1, goals.GetIndexID(2, 3));
        goals.ClearTeamInfo();
    }

    // 2601: the open teams are listed with their members' relations (a couple before a friend; a friend of
    // relation 1 by sex, of relation 2 SiDang); a listed team that holds me becomes my team.
    [Fact]
    public void TeamListNamesRelationsAndFindsMyTeam()
    {
        TeamlistManager teams = TeamlistManager.GetInstance();
        teams.LeaveTeam(int.Parse(Me));
        TeamMemberItem couple = Member(51, true);
        couple.couple = true;
        couple.friend = true;
        TeamMemberItem guiMi = Member(52);
        guiMi.friend = true;
        guiMi.relationType = 1;
        guiMi.sex = 1;
        TeamMemberItem siDang = Member(53);
        siDang.friend = true;
        siDang.relationType = 2;
        C2601_TeamListRespMessage list = new C2601_TeamListRespMessage { targetType = 2, targetId = 7, needConfirm = true };
        list.teamItem.Add(Team(80, couple, guiMi, siDang));
        list.teamItem.Add(Team(81, Member(61, true), Member(int.Parse(Me))));
        Deliver(2601, list);

        Assert.Equal(new[] { 80, 81 }, teams.TeamList.ConvertAll(t => t.teamID).ToArray());
        Assert.Equal(new[] { TeamlistManager.Relation.Couple, TeamlistManager.Relation.GuiMi, TeamlistManager.Relation.SiDang },
            teams.TeamList[0].teamMember.ConvertAll(m => m.relation).ToArray());
        Assert.Equal("m51", teams.getLeaderNameByTeamID(80));
        Assert.True(teams.InTeam);
        Assert.Same(teams.TeamList[1], teams.MyTeam);
        Assert.True(teams.TeamJoinConfirm);
        Assert.Equal(7, teams.teamTargetID);

        // A relation code from the friend screens: 1 picks by the member's sex, an unknown code keeps it.
        teams.UpdateTeammateRelation(61, 2);
        Assert.Equal(TeamlistManager.Relation.SiDang, teams.MyTeam.teamMember[0].relation);
        teams.UpdateTeammateRelation(61, 9);
        Assert.Equal(TeamlistManager.Relation.SiDang, teams.MyTeam.teamMember[0].relation);
        teams.LeaveTeam(int.Parse(Me));
    }
}
