using Albenor.Commons.Network;
using UnityEngine;
using Xunit;
using static ClientHelpers;

// Activity, arena and battlefield jobs of GameMainActivityManager on the started client: a server message is queued on
// GameServerHelper's connector as its receive thread queues it, and the player loop hands it to the manager that
// subscribed at the start, under the negated command number as the server sends it.
[Collection("Client")]
public class ActivityJobTests
{
    public ActivityJobTests(ClientStartFixture client)
    {
    }

    // A 3v3 match keeps both sides' role ids for the match screen, none left from the match before.
    [Fact]
    public void ThreeVsThreeMatchReplacesBothSidesRoleIds()
    {
        Battle1v1Data data = Battle1v1Data.GetInstance();
        Deliver(688, Match(new[] { 1, 2, 3 }, new[] { 4, 5, 6 }));
        Deliver(688, Match(new[] { 7 }, new[] { 8, 9 }));
        Assert.Equal(new[] { "7" }, data.mSelfRoleIDs.ToArray());
        Assert.Equal(new[] { "8", "9" }, data.mTargetRoleIDs.ToArray());
    }

    static ProtoArena.C0688_ArenaNvNDataNotifyMessage Match(int[] self, int[] target)
    {
        ProtoArena.C0688_ArenaNvNDataNotifyMessage match = new ProtoArena.C0688_ArenaNvNDataNotifyMessage();
        foreach (int id in self)
            match.arenaSelfRoleItem.Add(new ProtoArena.ArenaRoleItem { roleId = id });
        foreach (int id in target)
            match.arenaTargetRoleItem.Add(new ProtoArena.ArenaRoleItem { roleId = id });
        return match;
    }

    // The 3v3 info notice keeps its score as the reach number that the battle screen reads.
    [Fact]
    public void ThreeVsThreeInfoNoticeKeepsTheScoreToReach()
    {
        Assert.True(Deliver(691, new ProtoArena.C0691_ArenaInfoNotifyMessage { time = 30, score = 14 }).Used);
        Assert.Equal(14, Battle1v1Data.GetInstance().mReachNum);
    }

    // A four-player melee match: the role's own team and its other members are kept, players of a match before are
    // dropped; score notices then score only known players, and the leader is the one with the highest score.
    [Fact]
    public void MeleeFourMatchKeepsTheRoleTeamAndScoresPickTheLeader()
    {
        Battle1v1Data data = Battle1v1Data.GetInstance();
        RoleCharacter.GetInstance().RolePlayer.SetRoleId("51");
        Deliver(1525, Melee(new[] { 1, 2 }, new[] { 99, 98 }, 600));
        ProtoMeleeFour.C1525_MeleeFourMatchNotifyMessage melee = Melee(new[] { 1, 2 }, new[] { 50, 51, 52 }, 300);
        melee.items.Add(new ProtoMeleeFour.MeleeFourTeamItem { teamId = 3 });
        melee.items[2].roleIds.Add(60);
        Deliver(1525, melee);
        Assert.Equal(2, data.mMyTeamID);
        Assert.Equal(300, data.mMeleeFourTime);
        Assert.Equal(new[] { 50, 52 }, data.mMeleeFourMyIDs.ToArray());
        Assert.Null(data.GetMeleeFourPlayer(99));
        Assert.Equal(3, data.GetMeleeFourPlayer(60).mTeamID);

        ProtoMeleeFour.C1526_MeleeFourScoreNotifyMessage scores = new ProtoMeleeFour.C1526_MeleeFourScoreNotifyMessage();
        scores.items.Add(new ProtoMeleeFour.MeleeFourScoreItem { roleId = 60, score = 12 });
        scores.items.Add(new ProtoMeleeFour.MeleeFourScoreItem { roleId = 51, score = 7 });
        scores.items.Add(new ProtoMeleeFour.MeleeFourScoreItem { roleId = 77, score = 90 });
        Deliver(1526, scores);
        Assert.Null(data.GetMeleeFourPlayer(77));
        Assert.Equal(60, data.GetMeleePlayerForMaxScore().mID);
        Assert.Equal(20007, data.GetMeleeFourPlayerScore(51));
    }

    // A melee match of two teams: the first holds role 10, the second the given roles.
    static ProtoMeleeFour.C1525_MeleeFourMatchNotifyMessage Melee(int[] teams, int[] secondTeam, int maxTime)
    {
        ProtoMeleeFour.C1525_MeleeFourMatchNotifyMessage melee = new ProtoMeleeFour.C1525_MeleeFourMatchNotifyMessage { battleMaxTime = maxTime, time = 3 };
        ProtoMeleeFour.MeleeFourTeamItem first = new ProtoMeleeFour.MeleeFourTeamItem { teamId = teams[0] };
        first.roleIds.Add(10);
        ProtoMeleeFour.MeleeFourTeamItem second = new ProtoMeleeFour.MeleeFourTeamItem { teamId = teams[1] };
        second.roleIds.AddRange(secondTeam);
        melee.items.Add(first);
        melee.items.Add(second);
        return melee;
    }

    // The arena division table notice replaces the table; a score falls in the last division it reaches, and a level
    // up is told only when the last point crossed a division.
    [Fact]
    public void DivisionNoticeSetsTheTableThatScoresAreRankedBy()
    {
        Battle1v1Data data = Battle1v1Data.GetInstance();
        ProtoArena.C0684_ArenaIntegralDataNotifyMessage table = new ProtoArena.C0684_ArenaIntegralDataNotifyMessage();
        table.integralDataItems.Add(new ProtoArena.IntegralDataItem { phase = 1, star = 1, integral = 0, name = "novice" });
        table.integralDataItems.Add(new ProtoArena.IntegralDataItem { phase = 2, star = 1, integral = 100, name = "bronze" });
        table.integralDataItems.Add(new ProtoArena.IntegralDataItem { phase = 3, star = 1, integral = 200, name = "silver" });
        Deliver(684, table);
        Assert.Equal("bronze", data.GetDivision(150).mName);
        Assert.Equal("silver", data.GetDivision(200).mName);
        data.UpdateDivision(150);
        Assert.True(data.IsLevelup(200));
        Assert.False(data.IsLevelup(201));

        ProtoArena.C0684_ArenaIntegralDataNotifyMessage second = new ProtoArena.C0684_ArenaIntegralDataNotifyMessage();
        second.integralDataItems.Add(new ProtoArena.IntegralDataItem { phase = 1, integral = 50, name = "late" });
        Deliver(684, second);
        Assert.Null(data.GetDivision(40));
        Assert.Equal("late", data.GetDivision(500).mName);
    }

    // The battlefield time notice keeps the countdown while time is left and clears it after; the total time is
    // kept either way.
    [Fact]
    public void BattlefieldTimeNoticeKeepsTheCountdownAndTotal()
    {
        BattleFieldManager battle = BattleFieldManager.GetInst();
        Assert.True(Deliver(796, new ProtoBattlefield.C0796_BattlefieldTimeNotifyMessage { time = 45, battleMaxTime = 600 }).Used);
        Assert.Equal(45, battle.mBattleTimeDown);
        Assert.Equal(600, battle.mBattleTotalTime);
        Deliver(796, new ProtoBattlefield.C0796_BattlefieldTimeNotifyMessage { time = 0, battleMaxTime = 900 });
        Assert.Equal(0, battle.mBattleTimeDown);
        Assert.Equal(900, battle.mBattleTotalTime);
    }

    // The field boss map panel is kept for the map's titles.
    [Fact]
    public void FieldBossMapPanelIsKeptForTheMapTitles()
    {
        ProtoTml.C0890_TmlPanelRespMessage panel = new ProtoTml.C0890_TmlPanelRespMessage();
        panel.uiItem.Add(new ProtoTml.UiItem { groupId = 4, panelName = "north" });
        Assert.True(Deliver(890, panel).Used);
        Assert.Equal("north", MapTitleInfoManager.GetInstance().GetMapTitleInfo().uiItem[0].panelName);
    }

    // The boss home's reward detail opens the help panel showing the detail under the help title.
    [Fact]
    public void BossHomeDetailOpensTheHelpPanelWithTheDetail()
    {
        SteinModuleManager modules = SteinModuleManager.GetInstance();
        modules.CloseUI(XBModuleDefine.DefineHelp.MODULE_ID, XBModuleDefine.DefineHelp.UI_MAIN);
        Deliver(585, new ProtoActivity.C0585_ActivityBossHomeDetailRespMessage { detail = "kill the chief" });
        FramesUntil(() => modules.IsOpen(XBModuleDefine.DefineHelp.MODULE_ID, XBModuleDefine.DefineHelp.UI_MAIN));
        HelpUI help = Assert.IsType<HelpUI>(modules.GetOpennedUi(XBModuleDefine.DefineHelp.MODULE_ID, XBModuleDefine.DefineHelp.UI_MAIN));
        Assert.EndsWith("kill the chief", help.transform.Find("Bg/Content/Des").GetComponent<UILabel>().text);
        Assert.Equal(ManualLangCommon.GetString(319), help.transform.Find("Title").GetComponent<UILabel>().text);
        Assert.False(help.transform.Find("Btn").gameObject.activeSelf);
        modules.CloseUI(XBModuleDefine.DefineHelp.MODULE_ID, XBModuleDefine.DefineHelp.UI_MAIN);
    }

    // The turntable's rule answer goes through the lucky draw module, which opens the help panel with the rule.
    [Fact]
    public void LotteryRuleAnswerOpensTheHelpPanelWithTheRule()
    {
        SteinModuleManager modules = SteinModuleManager.GetInstance();
        modules.CloseUI(XBModuleDefine.DefineHelp.MODULE_ID, XBModuleDefine.DefineHelp.UI_MAIN);
        Assert.True(Deliver(937, new ProtoLottery.C0937_LotteryRuleRespMessage { ruleDesc = "three spins a day" }).Used);
        FramesUntil(() => modules.IsOpen(XBModuleDefine.DefineHelp.MODULE_ID, XBModuleDefine.DefineHelp.UI_MAIN));
        HelpUI help = Assert.IsType<HelpUI>(modules.GetOpennedUi(XBModuleDefine.DefineHelp.MODULE_ID, XBModuleDefine.DefineHelp.UI_MAIN));
        Assert.EndsWith("three spins a day", help.transform.Find("Bg/Content/Des").GetComponent<UILabel>().text);
        modules.CloseUI(XBModuleDefine.DefineHelp.MODULE_ID, XBModuleDefine.DefineHelp.UI_MAIN);
    }

    // Entering the dark-realm invasion toasts the server's text, and a refused field boss join its reason.
    [Fact]
    public void InvasionEntryAndRefusedFieldBossJoinToastTheServerText()
    {
        Assert.True(Deliver(551, new ProtoActivity.C0551_ActivityInvadeEnterRespMessage { info = "The rift is closed." }).Used);
        Assert.True(Deliver(4003, new ProtoActivity.C4003_FieldBossJoinRespMessage { status = 0, info = "Boss not yet awake." }).Used);
        ToastShows("The rift is closed.");
        ToastShows("Boss not yet awake.");
        // Toasts show half a second apart: that long passes before the next test's toast.
        for (System.DateTime end = System.DateTime.UtcNow.AddSeconds(0.6); System.DateTime.UtcNow < end; )
        {
            PlayerLoopRunner.Frame();
            System.Threading.Thread.Sleep(5);
        }
    }

    // GameMainManager hands the red envelope panel data and each give notification to the red envelope module: the
    // panel data is kept for the main screen, the given envelopes are cached for opening, a give answer is not.
    [Fact]
    public void RedEnvelopePanelDataAndGivenEnvelopesAreKept()
    {
        RedEnvalopeCenter center = RedEnvalopeCenter.Instance;
        center.Clear();
        ProtoRedPackets.C0720_RedPacketsPanelRespMessage panel = new ProtoRedPackets.C0720_RedPacketsPanelRespMessage { maxGem = "300", tokenType = 2 };
        panel.redPacketsItem.Add(new ProtoRedPackets.RedPacketsItem());
        Assert.True(Deliver(720, panel).Used);
        Deliver(721, new ProtoRedPackets.C0721_RedPacketsGiveRespMessage());
        Deliver(722, new ProtoRedPackets.C0722_RedPacketsGiveNotifyMessage { type = (int)EnumRedEnvalopeType.Role });
        FramesUntil(() => center.IsHavaRed());
        Assert.Equal("300", center.ServerData.maxGem);
        Assert.Single(center.ServerData.redPacketsItem);
        Assert.Single(center.CacheList.mList);
        Assert.Single(center.GetRedsByType(EnumRedEnvalopeType.Role));
        center.Clear();
    }

    // The activity handler claims only the commands it has a case for, a case with nothing to do included, and not a
    // message its handler fails on (a melee match naming no team).
    [Fact]
    public void ActivityHandlerClaimsOnlyCommandsItHandles()
    {
        GameMainActivityManager activity = GameMainActivityManager.GetInstance();
        Notification[] sent = { new Notification(-4013), new Notification(-258), new Notification(-1525), new Notification(4000) };
        sent[1].SetData(new ProtoArena.C0259_ArenaCondRoleRespMessage());
        sent[2].SetData(new ProtoMeleeFour.C1525_MeleeFourMatchNotifyMessage());
        sent[0].SetData(new ProtoActivity.C4012_ActivityCalendarRespMessage());
        sent[3].SetData(new ProtoActivity.C4000_ActivityPanelRespMessage());
        foreach (Notification n in sent)
            activity.OnMessageReceived(GameServerHelper.GetInstance().Connector, n);
        Assert.Equal(new[] { false, true, false, false }, System.Array.ConvertAll(sent, n => n.Used));
    }
}
