using System.Linq;
using UnityEngine;
using Xunit;
using static ClientHelpers;

// Guild, marriage, master, fellow, baby, pet and mount jobs of the started client: a server message is queued
// on GameServerHelper's connector as its receive thread queues it, and the player loop hands it to the
// GameMain*Manager that subscribed at the start, under the negated command number as the server sends it.
// Requests are read from GameServerHelper's record of the last message it sent.
[Collection("Client")]
public class UnionJobTests
{
    public UnionJobTests(ClientStartFixture client)
    {
        GameServerHelper.GetInstance().ResetPreMsg();
    }

    // GameMainUnionManager: the guild detail reply keeps the player's position and the guild's funds.
    [Fact]
    public void GuildDetailReplyKeepsPositionAndFunds()
    {
        Assert.True(Deliver(1700, new ProtoGuild.C1700_GuildDetailRespMessage { myPositionId = 3, funds = 1200 }).Used);
        Assert.Equal(3, UnionInfoManager.GetInstance().mPositonID);
        Assert.Equal(1200, UnionInfoManager.GetInstance().mGuildFunds);
    }

    // A created guild becomes the role's guild and its details are asked for; a refused one changes nothing.
    [Fact]
    public void GuildCreateReplyJoinsTheRoleAndAsksForDetailsOnlyOnSuccess()
    {
        GameRolePlayer role = RoleCharacter.GetInstance().RolePlayer;
        Deliver(1702, new ProtoGuild.C1702_GuildCreateRespMessage { success = false, failureInfo = "taken", guildId = "g1" });
        Assert.NotEqual("g1", role.getRoleGuild);
        Assert.True(NothingSent);

        Deliver(1702, new ProtoGuild.C1702_GuildCreateRespMessage { success = true, guildId = "g7", guildName = "Oak" });
        Assert.Equal("g7", role.getRoleGuild);
        Sent<ProtoGuild.C1700_GuildDetailReqMessage>(1700);
    }

    // Joining: the guild applied to (kept when the join is sent) becomes the role's guild only when the reply says joined.
    [Fact]
    public void GuildJoinReplyJoinsTheAppliedGuildOnlyWhenAccepted()
    {
        GameRolePlayer role = RoleCharacter.GetInstance().RolePlayer;
        role.setRoleGuildId(string.Empty);
        UnionInfoManager.GetInstance().SetAddGuildId("g3");
        Deliver(1706, new ProtoGuild.C1706_GuildJoinRespMessage { success = true, flag = false });
        Assert.Equal(string.Empty, role.getRoleGuild);
        Deliver(1706, new ProtoGuild.C1706_GuildJoinRespMessage { success = true, flag = true, guildName = "Ash" });
        Assert.Equal("g3", role.getRoleGuild);
    }

    // The build list replaces the cached buildings; a level-up reply replaces one and the funds; the funds notice sets them.
    [Fact]
    public void GuildBuildRepliesKeepTheBuildingsAndFunds()
    {
        UnionInfoManager.GetInstance().builditems[99] = new ProtoGuild.GuildBuildItem { buildId = 99 };
        ProtoGuild.C1765_GuildBuildRespMessage list = new ProtoGuild.C1765_GuildBuildRespMessage();
        list.buildItems.Add(new ProtoGuild.GuildBuildItem { buildId = 1, curlv = 1 });
        list.buildItems.Add(new ProtoGuild.GuildBuildItem { buildId = 2, curlv = 1 });
        Deliver(1765, list);
        Assert.Equal(new[] { 1, 2 }, UnionInfoManager.GetInstance().builditems.Keys.OrderBy(k => k).ToArray());

        Deliver(1766, new ProtoGuild.C1766_GuildBuildUpRespMessage { success = true, guildFunds = 40, buildItem = new ProtoGuild.GuildBuildItem { buildId = 2, curlv = 2 } });
        Assert.Equal(2, UnionInfoManager.GetInstance().builditems[2].curlv);
        Assert.Equal(40, UnionInfoManager.GetInstance().mGuildFunds);

        Deliver(1767, new ProtoGuild.C1767_GuildFundsNotifyMessage { funds = 75 });
        Assert.Equal(75, UnionInfoManager.GetInstance().mGuildFunds);
    }

    // Guild auction: page 0 replaces the result, a later page adds only the lots not yet listed, a failed query keeps it.
    [Fact]
    public void GuildAuctionQueryPagesMergeWithoutRepeatsAndAFailureKeepsThem()
    {
        Deliver(351, Query(0, 1, "a", "b"));
        Deliver(351, Query(1, 1, "b", "c"));
        Deliver(351, Query(0, 2, "x"));
        ProtoBid.C0351_BidQueryRespMessage kept = UnionAuctionManager.GetInstance().SearchMsg;
        Assert.Equal(1, kept.curPage);
        Assert.Equal(new[] { "a", "b", "c" }, kept.queryItems.Select(q => q.uniqueId).ToArray());
    }

    static ProtoBid.C0351_BidQueryRespMessage Query(int page, int result, params string[] lots)
    {
        ProtoBid.C0351_BidQueryRespMessage query = new ProtoBid.C0351_BidQueryRespMessage { curPage = page, result = result, maxPage = 3 };
        foreach (string lot in lots)
            query.queryItems.Add(new ProtoBid.BidQueryItem { uniqueId = lot });
        return query;
    }

    // GameMainMarriageManager: the wish data notice is kept whole; a wish reply replaces the current value but not the maximum.
    [Fact]
    public void MarriageWishRepliesKeepTheCurrentValueUnderTheNotifiedMaximum()
    {
        Deliver(1336, new ProtoMarry.C1336_MarryFuckDataNotifyMessage { curFuckTimes = 1, maxFuckTimes = 5 });
        Deliver(1236, new ProtoMarry.C1236_MarryFuckRespMessage { success = false, newTimes = 4 });
        Assert.Equal(1, MarriageManager.GetInst().Pmsg.curFuckTimes);
        Deliver(1236, new ProtoMarry.C1236_MarryFuckRespMessage { success = true, newTimes = 2 });
        Assert.Equal(2, MarriageManager.GetInst().Pmsg.curFuckTimes);
        Assert.Equal(5, MarriageManager.GetInst().Pmsg.maxFuckTimes);
    }

    // Children: the list notice is kept; a birth adds the child and asks for its panel.
    [Fact]
    public void ChildBornNotifyAddsTheChildAndAsksForItsPanel()
    {
        ProtoChild.C1900_ChildDataListNotifyMessage list = new ProtoChild.C1900_ChildDataListNotifyMessage();
        list.childItems.Add(new ProtoChild.ChildBaseItem { id = "c1", level = 3 });
        Deliver(1900, list);
        Assert.Equal(3, BabyManager.GetInst().GetBaby("c1").level);

        Deliver(1906, new ProtoChild.C1906_ChildBornNotifyMessage { childItem = new ProtoChild.ChildBaseItem { id = "c2", level = 1 } });
        Assert.NotNull(BabyManager.GetInst().GetBaby("c2"));
        Assert.Equal("c2", Sent<ProtoChild.C1901_ChildPanelReqMessage>(1901).id);
    }

    // GameMainSocialManager: the master/apprentice notice sorts targets from tasks and keeps the titles by level.
    [Fact]
    public void MasterNoticeSplitsTargetsFromTasksAndKeepsTitlesByLevel()
    {
        ProtoMaster.C2940_MasterApprenticeNotifyMessage notice = new ProtoMaster.C2940_MasterApprenticeNotifyMessage { rankId = 4 };
        notice.titleItems.Add(new ProtoMaster.MasterMoralityTitleItem { teacherLevel = 2, teacherName = "Sage" });
        notice.targetDataItem.Add(new ProtoMaster.MasterApprenticeTargetDataItem { targetId = 1, type = 0 });
        notice.targetDataItem.Add(new ProtoMaster.MasterApprenticeTargetDataItem { targetId = 2, type = 1 });
        notice.targetDataItem.Add(new ProtoMaster.MasterApprenticeTargetDataItem { targetId = 3, type = 2 });
        Deliver(2940, notice);
        MasterManager master = MasterManager.GetInstance();
        Assert.Equal(4, master.mRankID);
        Assert.Equal(new[] { 1 }, master.mTargets.Select(t => t.targetId).ToArray());
        Assert.Equal(new[] { 2, 3 }, master.mTasks.Select(t => t.targetId).ToArray());
        Assert.Equal("Sage", master.GetMorality(2).teacherName);
        Assert.Null(master.GetMorality(1));
    }

    // GameMain2Manager: the partner notice becomes the fellow list.
    [Fact]
    public void PartnerBaseNotifyBecomesTheFellowList()
    {
        ProtoPartner.C0730_PartnerBaseNotifyMessage notice = new ProtoPartner.C0730_PartnerBaseNotifyMessage { maxSelect = 3 };
        notice.baseItems.Add(new ProtoPartner.PartnerBaseItem { partnerId = 11 });
        Assert.True(Deliver(730, notice).Used);
        Assert.Equal(11, FellowManager.GetInst().GetFellow(11).partnerId);
    }

    // Pets: the base notice fills the catalogue by type and lists the pets in state, star and level order.
    [Fact]
    public void ImmortalBaseNotifySortsPetsAndSplitsTheCatalogue()
    {
        ProtoImmortal.C1360_ImmortalBaseNotifyMessage notice = new ProtoImmortal.C1360_ImmortalBaseNotifyMessage();
        notice.baseItems.Add(new ProtoImmortal.ImmortalBaseItem { id = 1, type = 0 });
        notice.baseItems.Add(new ProtoImmortal.ImmortalBaseItem { id = 2, type = 1 });
        notice.items.Add(Pet("low", 0, 1, 5));
        notice.items.Add(Pet("star", 0, 2, 1));
        notice.items.Add(Pet("out", 1, 0, 1));
        Assert.True(Deliver(1360, notice).Used);
        PetsManager pets = PetsManager.GetInst();
        Assert.Equal(new[] { "out", "star", "low" }, pets.MImmortaleList.Select(p => p.instanceId).ToArray());
        Assert.Equal(2, pets.GetInternBase(2).id);
        Assert.True(RoleCharacter.GetInstance().CharacterModel.PetsIDList.ContainsKey("out"));
    }

    static ProtoImmortal.ImmortalItem Pet(string instanceId, int state, int star, int level)
    {
        return new ProtoImmortal.ImmortalItem
        {
            id = 1, instanceId = instanceId, state = state,
            starItem = new ProtoImmortal.ImmortalStarDataItem { starLevel = star },
            upgradeItem = new ProtoImmortal.ImmortalUpgradeItem { upgradeLevel = level, goods = new ProtoGoodsCommon.GoodsLiteItem { goodsId = 5, number = 1 } },
        };
    }

    // GameMainManager: the mount panel keeps the shapes, the training list in level order, and the worn shape.
    [Fact]
    public void MountShapePanelKeepsShapesAndTheTrainingListInLevelOrder()
    {
        ProtoMount.C0752_MountShapePanelRespMessage panel = new ProtoMount.C0752_MountShapePanelRespMessage { curShapeId = 1 };
        panel.items.Add(new ProtoMount.MountShapeItem { id = 3, activateLevel = 6 });
        panel.items.Add(new ProtoMount.MountShapeItem { id = 1, activateLevel = 0 });
        panel.items.Add(new ProtoMount.MountShapeItem { id = 2, activateLevel = 3 });
        panel.items.Add(new ProtoMount.MountShapeItem { id = 9, activateLevel = 0 });
        Assert.True(Deliver(752, panel).Used);
        MountManager mounts = MountManager.GetInst();
        Assert.Equal(1, mounts.mCurID);
        Assert.Equal(4, mounts.GetList().Count);
        Assert.Equal(new[] { 1, 2, 3 }, mounts.GetTrainList().Select(s => s.id).ToArray());
        Assert.Equal(2, mounts.GetTrainShape(4).id);
    }

    // A bid reply updates the lot's prices; a fixed-price buy (opType 2) takes the lot off the list; a failed one changes nothing.
    [Fact]
    public void GuildAuctionBidRepliesUpdateOrRemoveTheLot()
    {
        Deliver(351, Query(0, 1, "a", "b"));
        Deliver(352, new ProtoBid.C0352_BidBidRespMessage { result = 2, opType = 2, uniqueId = "a" });
        Deliver(352, new ProtoBid.C0352_BidBidRespMessage { result = 1, opType = 1, uniqueId = "a", curPrice = 30, bidPrice = 35 });
        Deliver(352, new ProtoBid.C0352_BidBidRespMessage { result = 1, opType = 2, uniqueId = "b" });
        ProtoBid.BidQueryItem lot = Assert.Single(UnionAuctionManager.GetInstance().SearchMsg.queryItems);
        Assert.Equal("a", lot.uniqueId);
        Assert.Equal(30, lot.curPrice);
        Assert.Equal(35, lot.bidPrice);
    }

    // Babies: an infant's care reply sets the current child's dimension within 0..max; another child's reply is ignored.
    [Fact]
    public void InfantCareReplyClampsTheCurrentChildsDimension()
    {
        ProtoChild.ChildInfantItem infant = new ProtoChild.ChildInfantItem();
        infant.dimensionItems.Add(new ProtoChild.ChildInfantDimensionItem { curValue = 10, maxValue = 100 });
        infant.dimensionItems.Add(new ProtoChild.ChildInfantDimensionItem { curValue = 5, maxValue = 50 });
        Deliver(1901, new ProtoChild.C1901_ChildPanelRespMessage { success = true, id = "c1", infantItem = infant });
        Deliver(1907, new ProtoChild.C1907_ChildInfantAddDimensionRespMessage { success = true, id = "c1", addType = 0, newValue = 120 });
        Deliver(1907, new ProtoChild.C1907_ChildInfantAddDimensionRespMessage { success = true, id = "c1", addType = 1, newValue = -5, newNannyTimeLeft = 60 });
        Deliver(1907, new ProtoChild.C1907_ChildInfantAddDimensionRespMessage { success = true, id = "c9", addType = 0, newValue = 7 });
        Deliver(1907, new ProtoChild.C1907_ChildInfantAddDimensionRespMessage { success = true, id = "c1", addType = 5, newValue = 7 });
        ProtoChild.ChildInfantItem kept = BabyManager.GetInst().Infant;
        Assert.Equal(100, kept.dimensionItems[0].curValue);
        Assert.Equal(0, kept.dimensionItems[1].curValue);
        Assert.Equal(60, kept.operateCD);
    }

    // The master list is asked for by name; asking for masters below the notified level sends nothing.
    [Fact]
    public void MasterListRequestIsRefusedBelowTheMasterLevel()
    {
        Deliver(2940, new ProtoMaster.C2940_MasterApprenticeNotifyMessage { masterLevel = RoleCharacter.GetInstance().RolePlayer.Level + 1 });
        MasterManager.GetInstance().SendList(0, 1, "Ann");
        Assert.True(NothingSent);
        MasterManager.GetInstance().SendList(1, 1, "Ann");
        ProtoMaster.C2945_MasterApprenticeListReqMessage sent = Sent<ProtoMaster.C2945_MasterApprenticeListReqMessage>(2945);
        Assert.Equal(1, sent.type);
        Assert.Equal("Ann", sent.roleName);
    }

    // Shape shifting: the notice keeps the souls by instance and the one in state 1 fights, with its skills.
    [Fact]
    public void ShapeShiftingNoticeKeepsTheSoulsAndTheFightingOne()
    {
        Assert.True(Deliver(2910, SoulNotice()).Used);
        Assert.Equal(2, SoulManager.GetInstance().GetSoulCount());
        Assert.Equal("s2", SoulManager.GetInstance().mFightInstanceID);
        Assert.Equal(1, SoulManager.GetInstance().GetSoul("s1").quality);
        Assert.NotNull(RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.TransformSkill).GetSkill(501));
    }

    // Transforming asks for the fighting soul's other state; the reply sets the state that the next request turns back.
    [Fact]
    public void SoulTransformRequestsTheOtherStateOfTheFightingSoul()
    {
        Deliver(2910, SoulNotice());
        SoulManager.GetInstance().SendChangeSoul();
        ProtoShapeShifting.C2913_ShapeShiftingReqMessage on = Sent<ProtoShapeShifting.C2913_ShapeShiftingReqMessage>(2913);
        Assert.Equal("s2", on.instanceId);
        Assert.Equal(1, on.state);
        Deliver(2913, new ProtoShapeShifting.C2913_ShapeShiftingRespMessage { result = 1, state = 1 });
        SoulManager.GetInstance().SendChangeSoul();
        Assert.Equal(0, Sent<ProtoShapeShifting.C2913_ShapeShiftingReqMessage>(2913).state);
    }

    // A resolve reply takes the dismantled souls off the list.
    [Fact]
    public void SoulResolveReplyRemovesTheDismantledSouls()
    {
        Deliver(2910, SoulNotice());
        ProtoShapeShifting.C2918_ShapeShiftingResolveRespMessage resolved = new ProtoShapeShifting.C2918_ShapeShiftingResolveRespMessage { result = 1 };
        resolved.instanceIdArr.Add("s1");
        Assert.True(Deliver(2918, resolved).Used);
        Assert.Null(SoulManager.GetInstance().GetSoul("s1"));
        Assert.Equal(1, SoulManager.GetInstance().GetSoulCount());
    }

    static ProtoShapeShifting.C2910_ShapeShiftingNotifyMessage SoulNotice()
    {
        ProtoShapeShifting.C2910_ShapeShiftingNotifyMessage notice = new ProtoShapeShifting.C2910_ShapeShiftingNotifyMessage { verveItem = new ProtoShapeShifting.ShapeShiftingVerveItem { level = 2 } };
        notice.shapeShiftingItems.Add(new ProtoShapeShifting.ShapeShiftingItem { instanceId = "s1", quality = 1 });
        ProtoShapeShifting.ShapeShiftingItem fighting = new ProtoShapeShifting.ShapeShiftingItem
        {
            instanceId = "s2", quality = 2, state = 1, shapePersistTime = 600000,
            upgradeItem = new ProtoShapeShifting.ShapeShiftingUpgradeItem { upgradeLevel = 3, upgradeMaxLevel = 3 },
            qualityItem = new ProtoShapeShifting.ShapeShiftingQualityItem(),
        };
        fighting.shapeSkillItemList.Add(new ProtoSkill.RoleSkillItem { skillId = 501 });
        fighting.skillGroupPolicyItem = new ProtoSkill.SkillGroupPolicyItem { skillId = 501 };
        fighting.skillGroupPolicyItem.skillGroupItems.Add(new ProtoSkill.SkillGroupItem { skillId = 501 });
        notice.shapeShiftingItems.Add(fighting);
        return notice;
    }

    // Leaving the guild clears the role's guild; a refused leave keeps it.
    [Fact]
    public void GuildLeaveReplyClearsTheRolesGuildOnlyOnSuccess()
    {
        GameRolePlayer role = RoleCharacter.GetInstance().RolePlayer;
        role.setRoleGuildId("g5");
        Deliver(1707, new ProtoGuild.C1707_GuildLeaveRespMessage { success = false, failureInfo = "leader" });
        Assert.Equal("g5", role.getRoleGuild);
        Deliver(1707, new ProtoGuild.C1707_GuildLeaveRespMessage { success = true });
        Assert.Equal(string.Empty, role.getRoleGuild);
    }

    // The rank table decides what a rank may do; a rank not in it may do nothing.
    [Fact]
    public void GuildRankTableGrantsOnlyTheListedRights()
    {
        ProtoGuild.C1708_GuildPositionDataRespMessage ranks = new ProtoGuild.C1708_GuildPositionDataRespMessage();
        ranks.item.Add(new ProtoGuild.GuildPositionDataItem { id = 1, name = "Leader", demise = true, appoint = true });
        ranks.item.Add(new ProtoGuild.GuildPositionDataItem { id = 4, name = "Member" });
        Deliver(1708, ranks);
        UnionInfoManager union = UnionInfoManager.GetInstance();
        Assert.True(union.IsDemise(1));
        Assert.True(union.IsGrade(1));
        Assert.False(union.IsDemise(4));
        Assert.False(union.IsGrade(9));
        Assert.Equal("Member", union.getPosNameById(4));
    }

    // A donation sets the funds and asks for the donation panel again.
    [Fact]
    public void GuildDonateReplySetsFundsAndAsksForThePanel()
    {
        Deliver(1710, new ProtoGuild.C1710_GuildDonateRespMessage { success = true, funds = 310, info = "a^b" });
        Assert.Equal(310, UnionInfoManager.GetInstance().mGuildFunds);
        Sent<ProtoGuild.C1709_GuildDonatePanelReqMessage>(1709);
    }

    // The partner skill-book list is asked for until it has arrived.
    [Fact]
    public void PartnerBookListIsAskedForUntilItArrives()
    {
        FellowManager.GetInst().RequestBookList();
        Sent<ProtoPartner.C0749_PartnerStudySkillBookReqMessage>(749);
        Deliver(749, new ProtoPartner.C0749_PartnerStudySkillBookRespMessage());
        GameServerHelper.GetInstance().ResetPreMsg();
        FellowManager.GetInst().RequestBookList();
        Assert.True(NothingSent);
    }

    // Activating a fellow marks it active at upgrade level 1 and makes it the current one; a refusal changes nothing.
    [Fact]
    public void PartnerActivateReplyActivatesTheFellowAtLevelOne()
    {
        ProtoPartner.C0730_PartnerBaseNotifyMessage notice = new ProtoPartner.C0730_PartnerBaseNotifyMessage();
        notice.baseItems.Add(new ProtoPartner.PartnerBaseItem { partnerId = 21, upgradeItem = new ProtoPartner.PartnerUpgradeItem { upgradeLevel = 0 }, starItem = new ProtoPartner.PartnerStarItem() });
        Deliver(730, notice);
        Deliver(731, new ProtoPartner.C0731_PartnerActiveRespMessage { result = 2, partnerId = 21, info = "no stone" });
        Assert.False(FellowManager.GetInst().GetFellow(21).active);
        Deliver(731, new ProtoPartner.C0731_PartnerActiveRespMessage { result = 1, partnerId = 21, battleScore = 900, state = 1 });
        ProtoPartner.PartnerBaseItem fellow = FellowManager.GetInst().GetFellow(21);
        Assert.True(fellow.active);
        Assert.Equal(1, fellow.upgradeItem.upgradeLevel);
        Assert.Equal(900, fellow.battleScore);
    }

    // Activating a mount shape marks it active and, when none is worn, wears it.
    [Fact]
    public void MountActivateReplyWearsTheFirstActivatedShape()
    {
        ProtoMount.C0752_MountShapePanelRespMessage panel = new ProtoMount.C0752_MountShapePanelRespMessage { curShapeId = 0 };
        panel.items.Add(new ProtoMount.MountShapeItem { id = 4, activateLevel = 2 });
        panel.items.Add(new ProtoMount.MountShapeItem { id = 5, activateLevel = 3 });
        Deliver(752, panel);
        Deliver(754, new ProtoMount.C0754_MountShapeActivateRespMessage { success = true, id = 5, expiredTime = 0, trainItem = new ProtoMount.MountActiveOrTrainItem() });
        Deliver(754, new ProtoMount.C0754_MountShapeActivateRespMessage { success = true, id = 4, expiredTime = 0, trainItem = new ProtoMount.MountActiveOrTrainItem() });
        Assert.True(MountManager.GetInst().GetShape(4).activate);
        Assert.Equal(5, MountManager.GetInst().mCurID);
        Assert.True(RoleCharacter.GetInstance().hasMount);
    }

    // The guild war description is kept as the help text (type 0) or as the rules (other types).
    [Fact]
    public void GuildWarDescriptionIsKeptAsHelpOrRules()
    {
        Deliver(790, new ProtoGuildWar.C0790_GuildWarDescRespMessage { type = 0, desc = "how" });
        Deliver(790, new ProtoGuildWar.C0790_GuildWarDescRespMessage { type = 1, desc = "rules" });
        Assert.Equal("how", UnionInfoManager.GetInstance().mHelp);
        Assert.Equal("rules", UnionInfoManager.GetInstance().mRule);
    }
}
