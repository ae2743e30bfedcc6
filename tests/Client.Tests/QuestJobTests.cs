using System.Collections.Generic;
using Albenor.Commons.Network;
using ProtoQuest;
using UnityEngine;
using Xunit;
using static ClientHelpers;

[Collection("Client")]
public class QuestJobTests
{
    public QuestJobTests(ClientStartFixture client)
    {
    }

    static GameQuestManager Quests
    {
        get { return RoleCharacter.GetInstance().RolePlayer.questManager; }
    }

    static QuestBaseItem Base(int id, int type)
    {
        return new QuestBaseItem { questId = id, type = type, questName = "q" + id, submitItem = new QuestStateItem() };
    }

    static RoleQuestItem Held(int id, int type, int state)
    {
        RoleQuestItem item = new RoleQuestItem { questId = id, state = state, questBaseItem = Base(id, type) };
        item.roleQuestConditionItemList.Add(new RoleQuestConditionItem { condNum = 5 });
        return item;
    }

    // The quest list is a snapshot: the held and can-accept quests replace what the manager held.
    [Fact]
    public void QuestListNotifyReplacesTheHeldQuests()
    {
        Quests.AddQuest(Held(999, 2, 2));
        C0430_RoleQuestListNotifyMessage list = new C0430_RoleQuestListNotifyMessage();
        list.basicItemList.Add(new QuestBasicItem { type = 2, name = "branch" });
        list.roleQuestItemList.Add(Held(101, 2, 2));
        list.canAcceptQuestList.Add(Base(102, 2));
        list.ringValue = 7;
        Notification n = Deliver(430, list);

        Assert.True(n.Used);
        Assert.Null(Quests.FindQuestById(999));
        Assert.Equal(2, Quests.FindQuestById(101).state);
        Assert.Equal(QuestState.CanAccepted, Quests.FindQuestById(102).state);
        Assert.Equal("branch", Quests.GetBasicItemByType(2).name);
        Assert.Equal(7, Quests.RingChestLuckValue);
    }

    // An accept answer moves the quest from can-accept to held, once, and tells the quest
    // listeners; a refused accept leaves the list as it was.
    [Fact]
    public void AcceptAnswerHoldsTheQuestOnceAndARefusalChangesNothing()
    {
        Deliver(430, new C0430_RoleQuestListNotifyMessage { canAcceptQuestList = { Base(201, 12) } });
        int heard = 0;
        GameRoleQuestUpdate listener = m => heard++;
        Quests.roleQuestEvent += listener;
        try
        {
            Deliver(432, new C0432_AcceptRoleQuestRespMessage { success = false, failureInfo = "no", roleQuest = Held(201, 12, QuestState.Accepted) });
            Assert.Equal(QuestState.CanAccepted, Quests.FindQuestById(201).state);

            RoleQuestItem accepted = Held(201, 12, QuestState.Accepted);
            accepted.questBaseItem.acceptItem = new QuestStateItem();
            Deliver(432, new C0432_AcceptRoleQuestRespMessage { success = true, roleQuest = accepted });
            Assert.Single(Quests.roleQuestList.FindAll(q => q.questId == 201));
            Assert.Equal(QuestState.Accepted, Quests.FindQuestById(201).state);
            Assert.Equal(1, heard);
        }
        finally
        {
            Quests.roleQuestEvent -= listener;
        }
    }

    // Progress of a held quest comes in an update; one that reaches "ready to hand in" (the
    // server's 1; 3 is accepted) is handed in at once when its type delivers by itself. Updates of
    // quests not held are ignored.
    [Fact]
    public void UpdateCarriesProgressAndAutoDeliversAFinishedQuest()
    {
        C0430_RoleQuestListNotifyMessage list = new C0430_RoleQuestListNotifyMessage();
        list.basicItemList.Add(new QuestBasicItem { type = 2, auto = true });
        list.roleQuestItemList.Add(Held(301, 2, 3));
        Deliver(430, list);
        GameServerHelper.GetInstance().ResetPreMsg();

        Deliver(431, new C0431_UpdateRoleQuestNotifyMessage { questId = 301, state = 3, curCondNum = 2, condNum = 5 });
        Assert.Equal(2, Quests.FindQuestById(301).roleQuestConditionItemList[0].curCondNum);
        Deliver(431, new C0431_UpdateRoleQuestNotifyMessage { questId = 999, state = QuestState.COMPLETED });
        Assert.Null(Quests.FindQuestById(999));
        Assert.True(NothingSent);

        Deliver(431, new C0431_UpdateRoleQuestNotifyMessage { questId = 301, state = 1, curCondNum = 5, condNum = 5 });
        C0433_DeliverRoleQuestReqMessage deliver = Sent<C0433_DeliverRoleQuestReqMessage>(433);
        Assert.Equal(301, deliver.questId);
        Assert.False(deliver.doubleReward);
    }

    // Giving a quest up drops it and tells the listeners; the midnight reset replaces every
    // quest of the listed types with the server's new ones.
    [Fact]
    public void GiveUpDropsTheQuestAndMidnightReplacesWholeTypes()
    {
        C0430_RoleQuestListNotifyMessage list = new C0430_RoleQuestListNotifyMessage();
        list.roleQuestItemList.Add(Held(401, 5, QuestState.Accepted));
        list.roleQuestItemList.Add(Held(402, 6, QuestState.Accepted));
        list.roleQuestItemList.Add(Held(403, 6, QuestState.Accepted));
        Deliver(430, list);
        int heard = 0;
        GameRoleQuestUpdate listener = m => heard++;
        Quests.roleQuestEvent += listener;
        try
        {
            Deliver(453, new C0453_QuestGiveUpRespMessage { questId = 401 });
            Assert.Null(Quests.FindQuestById(401));
            Assert.Equal(1, heard);

            C0595_QuestMidnightNotifyMessage midnight = new C0595_QuestMidnightNotifyMessage();
            midnight.questTypeList.Add(6);
            midnight.roleQuestItemList.Add(Held(404, 6, QuestState.Accepted));
            Deliver(595, midnight);
            Assert.Equal(new[] { 404 }, Quests.FindQuestByType(6).ConvertAll(q => q.questId).ToArray());
            Assert.Equal(2, heard);
        }
        finally
        {
            Quests.roleQuestEvent -= listener;
        }
    }

    // Accepting sends the quest id without the team flag; a team-ghost quest is handed in with the
    // standing double-reward choice and no option count, whatever the caller asked.
    [Fact]
    public void AcceptAndDeliverRequestsCarryTheQuest()
    {
        GameServerHelper.GetInstance().ResetPreMsg();
        Quests.sendAcceptQuestMessage(77);
        C0432_AcceptRoleQuestReqMessage accept = Sent<C0432_AcceptRoleQuestReqMessage>(432);
        Assert.Equal(77, accept.questId);
        Assert.False(accept.team);

        Quests.SendDeliverQuest(78, (int)QuestType.TeamGhostQuest, !QuestConstants.doubleSpend, 3);
        C0433_DeliverRoleQuestReqMessage ghost = Sent<C0433_DeliverRoleQuestReqMessage>(433);
        Assert.Equal(78, ghost.questId);
        Assert.Equal(QuestConstants.doubleSpend, ghost.doubleReward);
        Assert.Equal(0, ghost.param);

        Quests.SendDeliverQuest(79, 2, true, 3);
        C0433_DeliverRoleQuestReqMessage plain = Sent<C0433_DeliverRoleQuestReqMessage>(433);
        Assert.True(plain.doubleReward);
        Assert.Equal(3, plain.param);
    }

    // The repeat-quest panel's answer drops the quest given back and lists the offered one as
    // can-accept, without accepting it by itself.
    [Fact]
    public void RepeatPanelAnswerSwapsTheDroppedQuestForTheOffer()
    {
        C0430_RoleQuestListNotifyMessage list = new C0430_RoleQuestListNotifyMessage();
        list.basicItemList.Add(new QuestBasicItem { type = 7, auto = true });
        list.roleQuestItemList.Add(Held(501, 7, 3));
        list.roleQuestItemList.Add(Held(502, 7, 3));
        Deliver(430, list);
        GameServerHelper.GetInstance().ResetPreMsg();

        Deliver(451, new C0451_QuestRepeatPanelRespMessage { questId = 501, questType = 7, item = Base(503, 7) });
        Assert.Null(Quests.FindQuestById(501));
        Assert.NotNull(Quests.FindQuestById(502));
        Assert.Equal(QuestState.CanAccepted, Quests.FindQuestById(503).state);
        Assert.True(NothingSent);

        // No quest id: every quest of the type goes.
        Deliver(451, new C0451_QuestRepeatPanelRespMessage { questId = 0, questType = 7, item = Base(504, 7) });
        Assert.Equal(new[] { 504 }, Quests.FindQuestByType(7).ConvertAll(q => q.questId).ToArray());
    }

    // The VIP level notice sets the role's level and tells its listeners; the panel request names
    // the level it claims.
    [Fact]
    public void VipLevelNoticeSetsTheRoleLevelAndThePanelRequestNamesALevel()
    {
        GameRolePlayer role = RoleCharacter.GetInstance().RolePlayer;
        List<int> heard = new List<int>();
        SteinIntDele listener = v => heard.Add(v);
        role.OnVipChange += listener;
        try
        {
            Deliver(993, new ProtoVip.C0993_VipLevelNotifyMessage { vipLevel = 6 });
            Assert.Equal(6, role.VipLevel);
            Assert.Equal(new[] { 6 }, heard.ToArray());
        }
        finally
        {
            role.OnVipChange -= listener;
        }

        GameServerHelper.GetInstance().ResetPreMsg();
        VipServerRequest.SendVipPanelReq(4);
        Assert.Equal(4, Sent<ProtoVip.C0990_VipPanelReqMessage>(990).vipLevel);
    }

    // The reward functions notice is kept for the award hub, which lists the functions open at
    // the role's level, in the server's order.
    [Fact]
    public void RewardFunctionsAreKeptAndListedUpToTheRoleLevel()
    {
        ProtoReward.C1010_RewardFunctionNotifyMessage notify = new ProtoReward.C1010_RewardFunctionNotifyMessage();
        notify.items.Add(new ProtoReward.RewardDataItem { ids = 3, openLevel = 1, name = "sign" });
        notify.items.Add(new ProtoReward.RewardDataItem { ids = 4, openLevel = 31, name = "online" });
        notify.items.Add(new ProtoReward.RewardDataItem { ids = 5, openLevel = 30, name = "level" });
        Deliver(1010, notify);
        RoleCharacter.GetInstance().RolePlayer.SetLevel(30);

        AwardDataManager awards = AwardDataManager.GetInstance();
        Assert.Equal(3, awards.RewardServerData.items.Count);
        awards.AwardTypeDivide();
        awards.AwardTypeDivide();
        Assert.Equal(new[] { "sign", "level" }, awards.functionList.ConvertAll(f => f.Name).ToArray());
        Assert.Equal(5, awards.functionList[1].UI_Type);
    }

    // A battlefield praise is shown and also kept in the chat as a system message.
    [Fact]
    public void BattlefieldPraiseGoesIntoTheChatAsASystemMessage()
    {
        Deliver(805, new ProtoBattlefield.C0805_BattlefieldLikeNotifyMessage { info = "praised" });
        ProtoChat.C1802_ChatRouteNotifyMessage last = ChatMessageManager.GetInstance().GetMessageList().FindLast(m => m.content == "praised");
        Assert.NotNull(last);
        Assert.Equal((int)ChatMessageManager.ChannelType.SYSTEM, last.channelType);
    }

    // The count and added-content notices change the entry of their quest type and tell its
    // listeners; the ring luck notice keeps the new luck value. The quest panel then lists the
    // types open at the role's level, god-weapon quests never.
    [Fact]
    public void TypeNoticesChangeTheTypeEntryThatThePanelListsByLevel()
    {
        C0430_RoleQuestListNotifyMessage list = new C0430_RoleQuestListNotifyMessage();
        list.basicItemList.Add(new QuestBasicItem { type = 8, openLevel = 20, curTime = 1 });
        list.basicItemList.Add(new QuestBasicItem { type = 9, openLevel = 21 });
        list.basicItemList.Add(new QuestBasicItem { type = (int)QuestType.GodWeaponQuest, openLevel = 1 });
        Deliver(430, list);
        List<int> heard = new List<int>();
        Quests.OnUpdateQuestBasicItem = t => heard.Add(t);
        try
        {
            Deliver(449, new C0449_QuestCountNotifyMessage { questType = 8, newValue = 4 });
            Deliver(440, new C0440_QuestAddedNotifyMessage { questType = 8, addedContent = "more" });
            Deliver(455, new C0455_QuestRingLuckValueNotifyMessage { newValue = 12 });
        }
        finally
        {
            Quests.OnUpdateQuestBasicItem = null;
        }
        Assert.Equal(4, Quests.GetBasicItemByType(8).curTime);
        Assert.Equal("more", Quests.GetBasicItemByType(8).addedContent);
        Assert.Equal(new[] { 8, 8 }, heard.ToArray());
        Assert.Equal(12, Quests.RingChestLuckValue);

        Assert.Equal(new[] { 8 }, Quests.GetRightBasicItemList(20).ConvertAll(b => b.type).ToArray());
        Assert.Equal(new[] { 8, 9 }, Quests.GetRightBasicItemList(21).ConvertAll(b => b.type).ToArray());
    }

    // A cross-server 1v1 match keeps the opponent for the match screen, which reads it on opening.
    [Fact]
    public void OneVsOneMatchKeepsTheOpponentForTheMatchScreen()
    {
        ProtoArena.C0699_ArenaDarkTargetDataNotifyMessage match = new ProtoArena.C0699_ArenaDarkTargetDataNotifyMessage { countDown = 5 };
        match.targetItem = new ProtoArena.ArenaRoleItem { roleId = 88, roleName = "rival" };
        Notification n = Deliver(699, match);
        Assert.True(n.Used);
        ProtoArena.C0699_ArenaDarkTargetDataNotifyMessage kept = Battle1v1Data.GetInstance().mMsg0699;
        Assert.Equal("rival", kept.targetItem.roleName);
        Assert.Equal(5, kept.countDown);
    }

    // A held gather quest (condition type 2 in the list) marks its gather object; the update that
    // finishes it unmarks the object and hands the quest in.
    [Fact]
    public void GatherQuestMarksItsObjectUntilTheUpdateFinishesIt()
    {
        RoleQuestItem gather = Held(601, 2, 3);
        gather.questBaseItem.questCondType = 2;
        gather.roleQuestConditionItemList[0].targetPointItems.Add(new ProtoCommon.PointItem { npcId = "herb" });
        C0430_RoleQuestListNotifyMessage list = new C0430_RoleQuestListNotifyMessage();
        list.basicItemList.Add(new QuestBasicItem { type = 2, auto = true });
        list.roleQuestItemList.Add(gather);
        Deliver(430, list);
        Assert.Contains("herb", XBCharacterManager.GetInstance().gatherList);
        GameServerHelper.GetInstance().ResetPreMsg();

        Deliver(431, new C0431_UpdateRoleQuestNotifyMessage { questId = 601, state = 1, curCondNum = 5, condNum = 5 });
        List<string> marked = XBCharacterManager.GetInstance().gatherList;
        Assert.True(marked == null || !marked.Contains("herb"));
        Assert.Equal(601, Sent<C0433_DeliverRoleQuestReqMessage>(433).questId);
    }

    // The quest panel lists the main quests first, then quests ready to hand in, then the rest, the
    // newest first within each.
    [Fact]
    public void QuestPanelOrderPutsMainThenReadyThenNewest()
    {
        C0430_RoleQuestListNotifyMessage list = new C0430_RoleQuestListNotifyMessage();
        list.roleQuestItemList.Add(Held(701, 2, 3));
        list.roleQuestItemList.Add(Held(702, 2, 3));
        list.roleQuestItemList.Add(Held(703, 2, QuestState.Deliver));
        list.roleQuestItemList.Add(Held(704, (int)QuestType.MainQuest, 3));
        list.roleQuestItemList.Add(Held(705, (int)QuestType.MainQuest, 3));
        list.roleQuestItemList.Add(Held(706, 2, QuestState.Deliver));
        Deliver(430, list);
        Quests.FindQuestById(701).timestamp = 10;
        Quests.FindQuestById(702).timestamp = 20;
        Quests.FindQuestById(703).timestamp = 40;
        Quests.FindQuestById(704).timestamp = 30;
        Quests.FindQuestById(705).timestamp = 5;
        Quests.FindQuestById(706).timestamp = 5;

        Quests.SortList();
        Assert.Equal(new[] { 704, 705, 703, 706, 702, 701 }, Quests.roleQuestList.ConvertAll(q => q.questId).ToArray());
    }

    // A timed quest has its limit less the whole seconds begun since it was added; an expired or
    // untimed quest has none.
    [Fact]
    public void TimedQuestCountsItsLimitDownFromWhenItWasAdded()
    {
        RoleQuestItem timed = Held(801, 2, 3);
        timed.questBaseItem.timeLimit = 300;
        Quests.AddQuest(timed);
        int now = Mathf.CeilToInt(Time.realtimeSinceStartup);

        timed.timestamp = now - 61;
        Assert.InRange(Quests.GetQuestTimeLimit(timed), 238, 239);
        timed.timestamp = now - 400;
        Assert.Equal(0, Quests.GetQuestTimeLimit(timed));
        timed.questBaseItem.timeLimit = 0;
        Assert.Equal(0, Quests.GetQuestTimeLimit(timed));
    }

    // A hand-in answer drops the quest, offers the next one in the chain and shows the completed
    // banner; a trade-run quest stays, marked handed in; a refused hand-in changes nothing.
    [Fact]
    public void HandInAnswerDropsTheQuestAndOffersTheNext()
    {
        C0430_RoleQuestListNotifyMessage list = new C0430_RoleQuestListNotifyMessage();
        list.basicItemList.Add(new QuestBasicItem { type = 2 });
        list.roleQuestItemList.Add(Held(901, 2, 1));
        list.roleQuestItemList.Add(Held(903, (int)QuestType.COMMERCIAL, 1));
        Deliver(430, list);
        int heard = 0;
        GameRoleQuestUpdate listener = m => heard++;
        Quests.roleQuestEvent += listener;
        try
        {
            Deliver(433, new C0433_DeliverRoleQuestRespMessage { success = false, failureInfo = "no", questId = 901 });
            Assert.NotNull(Quests.FindQuestById(901));

            QuestBaseItem next = Base(902, 2);
            next.acceptItem = new QuestStateItem();
            Notification n = Deliver(433, new C0433_DeliverRoleQuestRespMessage { success = true, questId = 901, quest = next });
            Assert.True(n.Used);
            Assert.Null(Quests.FindQuestById(901));
            Assert.Equal(QuestState.CanAccepted, Quests.FindQuestById(902).state);
            Assert.Equal(1, heard);

            // The completed banner shows, fades and closes itself.
            SteinModuleManager modules = SteinModuleManager.GetInstance();
            int banner = XBModuleDefine.DefineQuest.QUEST_Complete;
            for (int i = 0; i < 500 && !modules.IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, banner); i++)
            {
                PlayerLoopRunner.Frame();
                System.Threading.Thread.Sleep(2);
            }
            QuestCompleteUI shown = Assert.IsType<QuestCompleteUI>(modules.GetOpennedUi(XBModuleDefine.DefineQuest.MODULE_ID, banner));
            Assert.Equal("quest_Complete", shown.transform.Find("complete").GetComponent<UISprite>().spriteName);
            for (int i = 0; i < 1000 && modules.IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, banner); i++)
            {
                PlayerLoopRunner.Frame();
                System.Threading.Thread.Sleep(5);
            }
            Assert.False(modules.IsOpen(XBModuleDefine.DefineQuest.MODULE_ID, banner));

            Deliver(433, new C0433_DeliverRoleQuestRespMessage { success = true, questId = 903 });
            Assert.Equal(QuestState.Deliver, Quests.FindQuestById(903).state);
            Assert.Equal(1, heard);
        }
        finally
        {
            Quests.roleQuestEvent -= listener;
        }
    }

    // A chapter notice is kept by the quest module for its panel, also while the panel is closed.
    [Fact]
    public void ChapterNoticeIsKeptByTheQuestModule()
    {
        Deliver(960, new ProtoPlot.C0960_PlotRoleNotifyMessage { plotName = "chapter one" });
        QuestModule quest = null;
        for (int i = 0; i < 200 && (quest == null || quest.mChaptertipMsg == null); i++)
        {
            PlayerLoopRunner.Frame();
            System.Threading.Thread.Sleep(2);
            quest = SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineQuest.MODULE_ID) as QuestModule;
        }
        Assert.Equal("chapter one", quest.mChaptertipMsg.plotName);
    }

    // An arena result that raises the rank is a win for the result screen.
    [Fact]
    public void ArenaResultThatRaisesTheRankIsAWin()
    {
        ArenaInfoManager.mIsWin = false;
        Notification n = Deliver(412, new ProtoAsyncArena.C0412_AsyncArenaBattleResultNotifyMessage { type = 1, hisRank = 9, nowRank = 3 });
        Assert.True(n.Used);
        Assert.True(ArenaInfoManager.mIsWin);
    }

    // A refused instance entry toasts the server's reason; an accepted one shows nothing.
    [Fact]
    public void RefusedInstanceEntryToastsTheReason()
    {
        Deliver(623, new ProtoInstance.C0623_InstanceEnterRespMessage { state = true, failInfo = "entered" });
        Deliver(623, new ProtoInstance.C0623_InstanceEnterRespMessage { state = false, failInfo = "Team not ready" });
        ToastShows("Team not ready");
        Assert.False(Toasted("entered"));
    }

    // A quest's shortcut sends its panel request under that request's own number: the palace
    // condition asks for the climb panel of the condition's value (C0260).
    [Fact]
    public void QuestShortcutSendsItsRequestUnderItsNumber()
    {
        RoleQuestItem quest = Held(120, 2, QuestState.Accepted);
        quest.roleQuestConditionItemList[0].condType = (int)QuestCondType.PALACE_INFO_SHOW;
        quest.roleQuestConditionItemList[0].value = 4;
        Quests.ProcessQuest(quest);
        Assert.Equal(4, Sent<ProtoClimb.C0260_ClimbPanelReqMessage>(260).id);
    }

    // The role head (open in the world) shows its queued screens one at a time: an accepted
    // chapter title shows first, and when the chapter has closed itself the gameplay notice
    // accepted after it shows.
    [Fact]
    public void ClosedChapterShowsTheNoticeQueuedAfterIt()
    {
        SteinModuleManager modules = SteinModuleManager.GetInstance();
        int quest = XBModuleDefine.DefineQuest.MODULE_ID;
        RoleHeadQueues(new QuestStateItem { picTitle = "Chapter one", picText = "a;b" }, new QuestStateItem { noticeItem = new QuestStateNoticeItem { rightImgId = "trailer" } });

        FramesUntil(() => modules.IsOpen(quest, XBModuleDefine.DefineQuest.UI_Chapter));
        Assert.False(modules.IsOpen(quest, XBModuleDefine.DefineQuest.UI_GAMEPLAY_TRAILER));
        FramesUntil(() => modules.IsOpen(quest, XBModuleDefine.DefineQuest.UI_GAMEPLAY_TRAILER));
        Assert.False(modules.IsOpen(quest, XBModuleDefine.DefineQuest.UI_Chapter));
        modules.CloseUI(quest, XBModuleDefine.DefineQuest.UI_GAMEPLAY_TRAILER);
        FramesUntil(() => !modules.IsOpen(quest, XBModuleDefine.DefineQuest.UI_GAMEPLAY_TRAILER));
    }

    // A quest talk opened outside the queue (as the tracker's hand-in opens it) leaves the queue
    // alone when it closes: the notice at the head stays, and the chapter after it opens only
    // when the notice closes.
    [Fact]
    public void TalkOpenedOutsideTheQueueLeavesTheQueuedScreensWaiting()
    {
        SteinModuleManager modules = SteinModuleManager.GetInstance();
        int quest = XBModuleDefine.DefineQuest.MODULE_ID;
        RoleHeadQueues(new QuestStateItem { noticeItem = new QuestStateNoticeItem { rightImgId = "trailer" } }, new QuestStateItem { picTitle = "Chapter two", picText = "a;b" });
        FramesUntil(() => modules.IsOpen(quest, XBModuleDefine.DefineQuest.UI_GAMEPLAY_TRAILER));

        RoleQuestItem handIn = Held(1113, 2, QuestState.Deliver);
        handIn.questBaseItem.submitItem.dialogItem.Add(new QuestDialogItem { otherNpcItem = new QuestNpcItem { name = "npc", otherNpcItem = new ProtoCommon.ShapeItem { bipId = 1001 } } });
        Deliver(430, new C0430_RoleQuestListNotifyMessage { basicItemList = { new QuestBasicItem { type = 2 } }, roleQuestItemList = { handIn } });
        Quests.curQuestId = 1113;
        modules.OpenUI(quest, XBModuleDefine.DefineQuest.QUEST_DETAIL, Quests);
        FramesUntil(() => modules.IsOpen(quest, XBModuleDefine.DefineQuest.QUEST_DETAIL));
        modules.CloseUI(quest, XBModuleDefine.DefineQuest.QUEST_DETAIL);
        FramesUntil(() => !modules.IsOpen(quest, XBModuleDefine.DefineQuest.QUEST_DETAIL));
        Frames(10);
        Assert.False(modules.IsOpen(quest, XBModuleDefine.DefineQuest.UI_Chapter));

        modules.CloseUI(quest, XBModuleDefine.DefineQuest.UI_GAMEPLAY_TRAILER);
        FramesUntil(() => modules.IsOpen(quest, XBModuleDefine.DefineQuest.UI_Chapter));
        FramesUntil(() => !modules.IsOpen(quest, XBModuleDefine.DefineQuest.UI_Chapter));
    }

    // With the role head open, quests accepted in this order queue their accept screens.
    static void RoleHeadQueues(params QuestStateItem[] acceptScreens)
    {
        SteinModuleManager modules = SteinModuleManager.GetInstance();
        modules.OpenUI(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN);
        FramesUntil(() => modules.IsOpen(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.UI_MAIN));
        for (int i = 0; i < acceptScreens.Length; i++)
        {
            RoleQuestItem accepted = Held(1100 + i, 2, QuestState.Accepted);
            accepted.questBaseItem.acceptItem = acceptScreens[i];
            Deliver(432, new C0432_AcceptRoleQuestRespMessage { success = true, roleQuest = accepted });
        }
    }
}
