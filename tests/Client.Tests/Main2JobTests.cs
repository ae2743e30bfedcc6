using System.Linq;
using UnityEngine;
using Xunit;
using static ClientHelpers;

// GameMain2Manager jobs of the started client (function list, skills panel, life skills, elixir, hidden
// weapons): a server message is queued on GameServerHelper's connector as its receive thread queues it, and
// the player loop hands it to the manager that subscribed at the start, under the negated command number as
// the server sends it.
[Collection("Client")]
public class Main2JobTests
{
    public Main2JobTests(ClientStartFixture client)
    {
        GameServerHelper.GetInstance().ResetPreMsg();
    }

    static ProtoActivity.GameFunctionDataItem Function(int id, int state, int flyType, int x, int y, int sub = 0)
    {
        return new ProtoActivity.GameFunctionDataItem { functionId = id, state = state, flyType = flyType, x = x, y = y, subFunctionId = sub };
    }

    // The function list notice replaces the known functions; unknown ones count as open; the open list by
    // fly-type mask keeps open top-level entries ordered by x then y.
    [Fact]
    public void FunctionListNoticeReplacesTheFunctionsAndListsTheOpenOnesInOrder()
    {
        ProtoActivity.C0496_GameFunctionListNotifyMessage first = new ProtoActivity.C0496_GameFunctionListNotifyMessage();
        first.gameFunctionDataItemList.Add(Function(901, 0, 0, 1, 1));
        Assert.True(Deliver(496, first).Used);
        Assert.False(FunctionDataManager.GetInstance().IsOpen(901));

        ProtoActivity.C0496_GameFunctionListNotifyMessage second = new ProtoActivity.C0496_GameFunctionListNotifyMessage();
        second.gameFunctionDataItemList.Add(Function(902, 1, 0, 2, 3));
        second.gameFunctionDataItemList.Add(Function(903, 1, 2, 1, 5));
        second.gameFunctionDataItemList.Add(Function(904, 1, 1, 0, 0));
        second.gameFunctionDataItemList.Add(Function(905, 1, 0, 0, 1, 902));
        second.gameFunctionDataItemList.Add(Function(906, 0, 0, 0, 2));
        Deliver(496, second);
        Assert.True(FunctionDataManager.GetInstance().IsOpen(901));
        Assert.False(FunctionDataManager.GetInstance().IsOpen(906));
        Assert.Equal(new[] { 903, 902 }, FunctionDataManager.GetInstance().GetOpenFunctionListByType(5).Select(f => f.functionId).ToArray());
    }

    static ProtoSkill.C0630_SkillPanelRespMessage Panel(params int[] skillIds)
    {
        ProtoSkill.C0630_SkillPanelRespMessage panel = new ProtoSkill.C0630_SkillPanelRespMessage { notOpenUi = true };
        foreach (int id in skillIds)
            panel.skillItem.Add(new ProtoSkill.SkillItem { skillId = id, currLevel = 1, index = id % 10 });
        return panel;
    }

    // The skill panel reply replaces the genius panel's skills; an empty one keeps them.
    // An upgrade reply replaces the level and the cost list of that skill only.
    [Fact]
    public void SkillPanelAndUpgradeRepliesKeepTheLearnedSkills()
    {
        Deliver(630, Panel(7101, 7102));
        Deliver(630, new ProtoSkill.C0630_SkillPanelRespMessage { notOpenUi = true });
        Assert.Equal(new[] { 7101, 7102 }, GeniusManager.GetInstance().GetAllSkillList().Select(s => s.skillId).ToArray());

        ProtoSkill.C0631_SkillUpgradeRespMessage up = new ProtoSkill.C0631_SkillUpgradeRespMessage { skillId = 7102, currLevel = 4, limitLevel = 9, detail = "d4" };
        up.item.Add(new ProtoDrop.DropRewardItem());
        Deliver(631, up);
        ProtoSkill.SkillItem upgraded = GeniusManager.GetInstance().GetAllSkillList().Single(s => s.skillId == 7102);
        Assert.Equal(4, upgraded.currLevel);
        Assert.Equal("d4", upgraded.detail);
        Assert.Single(upgraded.item);
        Assert.Equal(1, GeniusManager.GetInstance().GetAllSkillList().Single(s => s.skillId == 7101).currLevel);
    }

    // Reset, operation type and skill order replies apply only on result 1.
    [Fact]
    public void SkillResetOperationAndOrderRepliesApplyOnlyOnSuccess()
    {
        Deliver(630, Panel(7201, 7202));
        ProtoSkill.C0633_SkillResetRespMessage refused = new ProtoSkill.C0633_SkillResetRespMessage { result = 0, resultInfo = "no" };
        refused.skillItem.Add(new ProtoSkill.SkillItem { skillId = 7201, currLevel = 0 });
        Deliver(633, refused);
        Assert.Equal(1, GeniusManager.GetInstance().GetAllSkillList()[0].currLevel);
        ProtoSkill.C0633_SkillResetRespMessage reset = new ProtoSkill.C0633_SkillResetRespMessage { result = 1 };
        reset.skillItem.Add(new ProtoSkill.SkillItem { skillId = 7201, currLevel = 0, unopenedInfo = "locked" });
        Deliver(633, reset);
        Assert.Equal(0, GeniusManager.GetInstance().GetAllSkillList()[0].currLevel);
        Assert.Equal("locked", GeniusManager.GetInstance().GetAllSkillList()[0].unopenedInfo);

        Deliver(634, new ProtoSkill.C0634_SkillOperRespMessage { result = 1, operType = 1 });
        Assert.True(GeniusManager.GetInstance().mSkillShowTypePC);
        Deliver(634, new ProtoSkill.C0634_SkillOperRespMessage { result = 0, operType = 2 });
        Assert.True(GeniusManager.GetInstance().mSkillShowTypePC);
        Deliver(634, new ProtoSkill.C0634_SkillOperRespMessage { result = 1, operType = 2 });
        Assert.False(GeniusManager.GetInstance().mSkillShowTypePC);

        ProtoSkill.C0635_SkillChangeIndexRespMessage order = new ProtoSkill.C0635_SkillChangeIndexRespMessage { result = 0 };
        order.skillIndexItems.Add(new ProtoSkill.SkillIndexItem { skillId = 7201, indexId = 5 });
        Deliver(635, order);
        Assert.Equal(new[] { 7201, 7202 }, GeniusManager.GetInstance().GetSortedSkillList().Select(s => s.skillId).ToArray());
        order.result = 1;
        Deliver(635, order);
        Assert.Equal(new[] { 7202, 7201 }, GeniusManager.GetInstance().GetSortedSkillList().Select(s => s.skillId).ToArray());
    }

    static ProtoLife.LifeMineDataLeftItem Mine(int type, int level)
    {
        return new ProtoLife.LifeMineDataLeftItem { mineType = type, mineName = "m" + type, levelItem = new ProtoLife.MineLevelItem { mineType = type, mineLevel = level, detail = "d" } };
    }

    // Life skills: the role's gather levels, the gather panel data (the first per type is kept) and a level-up
    // reply that raises the level only when the result says so; the auto gather switch is kept on the role.
    [Fact]
    public void LifeSkillGatherLevelsFollowTheLevelUpReplies()
    {
        ProtoLife.C0970_LifeRoleDataNotifyMessage levels = new ProtoLife.C0970_LifeRoleDataNotifyMessage();
        levels.roleDateItem.Add(new ProtoLife.MineRoleDataItem { mineType = 61, mineLevel = 2 });
        Deliver(970, levels);
        Assert.True(LifeSkillManager.GetInst().IsCanGather(61, 2));
        Assert.False(LifeSkillManager.GetInst().IsCanGather(61, 3));

        ProtoLife.C0971_LifeMineInfoRespMessage info = new ProtoLife.C0971_LifeMineInfoRespMessage { type = 61 };
        info.mineLeftItems.Add(Mine(61, 2));
        info.mineLeftItems.Add(Mine(62, 1));
        Deliver(971, info);
        Assert.Equal(2, LifeSkillManager.GetInst().GetGather(61).levelItem.mineLevel);

        Deliver(974, new ProtoLife.C0974_LifeMineLevelUpgradeRespMessage { result = 0, levelItem = new ProtoLife.MineLevelItem { mineType = 61, mineLevel = 3 } });
        Assert.False(LifeSkillManager.GetInst().IsCanGather(61, 3));
        Deliver(974, new ProtoLife.C0974_LifeMineLevelUpgradeRespMessage { result = 1, levelItem = new ProtoLife.MineLevelItem { mineType = 61, mineLevel = 3, curExp = 5 } });
        Assert.True(LifeSkillManager.GetInst().IsCanGather(61, 3));
        Assert.Equal(5, LifeSkillManager.GetInst().GetGather(61).levelItem.curExp);
        Assert.Equal("d", LifeSkillManager.GetInst().GetGather(61).levelItem.detail);

        Deliver(979, new ProtoLife.C0979_LifeMineAutoOpenNotifyMessage { open = true });
        Assert.True(RoleCharacter.GetInstance().mIsLifeSkillAutoGather);
        Deliver(979, new ProtoLife.C0979_LifeMineAutoOpenNotifyMessage { open = false });
        Assert.False(RoleCharacter.GetInstance().mIsLifeSkillAutoGather);
    }

    // A field as the server's schema numbers it; the values here fit one byte each.
    static byte[] Wire(int tag, int value)
    {
        return new[] { (byte)(tag << 3), (byte)value };
    }

    static byte[] Wire(int tag, params byte[][] fields)
    {
        byte[] body = fields.SelectMany(f => f).ToArray();
        return new[] { (byte)(tag << 3 | 2), (byte)body.Length }.Concat(body).ToArray();
    }

    // Shape-shifting notices in the server's own encoding: the verve state's entries, auto-gather
    // switch and cost, an activated soul, a cooldown, the light reply's two goods lists, the
    // upgrade reply's verve state, the skill, dismantle, resolve view and sports result messages'
    // lists and numbers, a form's elixir slots, the five-element request's type and reply, and the
    // light panel's limits, goods and target arrive.
    [Fact]
    public void SoulNoticesReadEveryFieldTheServerSends()
    {
        DeliverWire(2910, Wire(4, Wire(1, Wire(1, 2)), Wire(2, 2), Wire(3, Wire(2, Wire(1, 40), Wire(2, 5))), Wire(5, 1)));
        SoulManager souls = SoulManager.GetInstance();
        Assert.Equal(2, souls.GetCurrentVerveData().level);
        Assert.True(souls.CanAutoGatherSoul());
        Assert.Equal(40, souls.GetVerveConsume().num);

        DeliverWire(2921, Wire(1, Wire(1, System.Text.Encoding.UTF8.GetBytes("s-9")), Wire(2, 7), Wire(8)));
        Assert.Equal(7, souls.GetSoul("s-9").shapeId);
        Assert.Single(souls.GetSoul("s-9").elixirDataItems);

        Assert.Equal(30, new Albenor.Commons.Network.Notification(2928, Wire(1, 30)).GetData<ProtoShapeShifting.C2928_ShapeShiftingCdNotifyMessage>().shapeCdTime);
        ProtoShapeShifting.C2933_ShapeShiftingVerveLightRespMessage light = new Albenor.Commons.Network.Notification(2933,
            Wire(3, Wire(1, 1)).Concat(Wire(4, Wire(1, 2))).ToArray()).GetData<ProtoShapeShifting.C2933_ShapeShiftingVerveLightRespMessage>();
        Assert.Equal(new[] { 1, 2 }, new[] { light.liteItem.Single().bigType, light.additionLiteItem.Single().bigType });

        DeliverWire(2930, Wire(1, 1).Concat(Wire(3, Wire(1, Wire(1, 3)), Wire(2, 3))).Concat(Wire(4)).ToArray());
        Assert.Equal(3, souls.GetCurrentVerveData().level);
        Assert.Single(new Albenor.Commons.Network.Notification(2922, Wire(2)).GetData<ProtoShapeShifting.C2922_ShapeShiftingSkillNotifyMessage>().shapeSkillItems);
        Assert.Single(new Albenor.Commons.Network.Notification(2918, Wire(4)).GetData<ProtoShapeShifting.C2918_ShapeShiftingResolveRespMessage>().rewards);
        Assert.Equal(6, new Albenor.Commons.Network.Notification(2923, Wire(6, Wire(1, 6))).GetData<ProtoShapeShifting.C2923_ShapeShiftingResolveViewRespMessage>().tokenItem.num);
        ProtoRealTimeSports.C0685_SportsBattleResultNotifyMessage result = new Albenor.Commons.Network.Notification(685,
            Wire(2).Concat(Wire(3, 9)).Concat(Wire(5, 2)).Concat(Wire(6, 8)).ToArray()).GetData<ProtoRealTimeSports.C0685_SportsBattleResultNotifyMessage>();
        Assert.Equal(new[] { 1, 9, 2, 8 }, new[] { result.rewardTokenItem.Count, result.curIntegral, result.continuity, result.battleTime });
        Assert.Equal(4, new Albenor.Commons.Network.Notification(2936, Wire(1, 4)).GetData<ProtoShapeShifting.C2936_ShapeShiftingFivePanelReqMessage>().fiveType);
        ProtoShapeShifting.C2936_ShapeShiftingFivePanelRespMessage five = new Albenor.Commons.Network.Notification(2936,
            Wire(1).Concat(Wire(2)).Concat(Wire(3, 5)).ToArray()).GetData<ProtoShapeShifting.C2936_ShapeShiftingFivePanelRespMessage>();
        Assert.Equal(new[] { 1, 1, 5 }, new[] { five.fiveItems.Count, five.fiveAttrItems.Count, five.fiveType });
        ProtoShapeShifting.C2932_ShapeShiftingVerveLightPanelRespMessage panel = new Albenor.Commons.Network.Notification(2932,
            Wire(1, 50).Concat(Wire(2)).Concat(Wire(5, 90)).Concat(Wire(7, System.Text.Encoding.UTF8.GetBytes("3"))).Concat(Wire(8, 12)).ToArray())
            .GetData<ProtoShapeShifting.C2932_ShapeShiftingVerveLightPanelRespMessage>();
        Assert.Equal(new[] { 50, 1, 90, 3, 12 }, new[] { panel.maxVerve, panel.goodsLiteItem.Count, panel.maxScore, int.Parse(panel.goId), panel.goodsId });
    }

    // A gather reply marks the gather point failed only on result 0.
    [Fact]
    public void FailedGatherReplyMarksThePoint()
    {
        Deliver(973, new ProtoLife.C0973_LifeMineRespMessage { result = 1, roleId = "g-ok" });
        Deliver(973, new ProtoLife.C0973_LifeMineRespMessage { result = 0, roleId = "g-bad", errInfo = "broke" });
        Assert.False(SoulManager.GetInstance().GatherFailContains("g-ok"));
        Assert.True(SoulManager.GetInstance().GatherFailContains("g-bad"));
    }

    // Elixir: the data notice is kept; a use reply replaces the score and the matching attribute only when it succeeded.
    [Fact]
    public void ElixirUseReplyUpdatesTheMatchingAttribute()
    {
        ProtoElixir.C0840_ElixirDataNotifyMessage notice = new ProtoElixir.C0840_ElixirDataNotifyMessage { elixirDataItem = new ProtoElixir.ElixirDataItem { battleScore = 10 } };
        notice.elixirDataItem.attirItem.Add(new ProtoElixir.AttirItem { attriTypeValueItem = new ProtoCommon.AttriTypeValueItem { attriType = 1, attriValue = 3 } });
        notice.elixirDataItem.attirItem.Add(new ProtoElixir.AttirItem { attriTypeValueItem = new ProtoCommon.AttriTypeValueItem { attriType = 2, attriValue = 4 } });
        Deliver(840, notice);
        Assert.Equal(10, DanYaoManager.GetInstance().data.battleScore);

        ProtoElixir.C0841_ElixirUseGoodsRespMessage use = new ProtoElixir.C0841_ElixirUseGoodsRespMessage { result = 0, battleScore = 99, attriTypeValueItem = new ProtoCommon.AttriTypeValueItem { attriType = 2, attriValue = 9 } };
        Deliver(841, use);
        Assert.Equal(10, DanYaoManager.GetInstance().data.battleScore);
        use.result = 1;
        Deliver(841, use);
        Assert.Equal(99, DanYaoManager.GetInstance().data.battleScore);
        Assert.Equal(new[] { 3, 9 }, DanYaoManager.GetInstance().data.attirItem.Select(a => a.attriTypeValueItem.attriValue).ToArray());
    }

    // A new skill notice marks the role's skill learned and keeps its bar index; an effect change notice
    // replaces that skill's effect names field by field (ids with no low-effect
    // copy keep their number), and skips unknown skills.
    [Fact]
    public void NewSkillAndEffectChangeNoticesUpdateTheRoleSkill()
    {
        XBSkillList skills = RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.NormalSkill);
        XBSkillInfo skill = new XBSkillInfo { id = 7301, index = 4, unlearned = true };
        skills.AddSkill(skill);
        Deliver(632, new ProtoSkill.C0632_SkillNewNotifyMessage { skillId = 7301, index = 4, name = "n" });
        Assert.False(skill.unlearned);
        Assert.Equal(4, GetNewSkillManager.GetInstance().NewSKillIndex);

        try
        {
            ProtoSkill.C1120_RoleSkillChangeNotifyMessage change = new ProtoSkill.C1120_RoleSkillChangeNotifyMessage();
            change.effectItem.Add(new ProtoSkill.SkillEffectChangeItem { skillId = 7399, effectId = 1 });
            change.effectItem.Add(new ProtoSkill.SkillEffectChangeItem { skillId = 7301, effectId = 1203, effectId2 = 1204, hitedEffectId = 1205 });
            Assert.True(Deliver(1120, change).Used);
            Assert.Equal("1203", skill.effectResName);
            Assert.Equal("1204", skill.attackFx);
            Assert.Equal("1205", skill.beHitFxRes);
        }
        finally
        {
            skills.RemoveSkill(7301);
        }
    }

    // A second tap on the skill unlock pop-up while its icon flies away drops no other queued skill.
    [Fact]
    public void UnlockPopupTappedTwiceDropsOnlyTheShownSkill()
    {
        GetNewSkillManager skills = GetNewSkillManager.GetInstance();
        SteinModuleManager modules = SteinModuleManager.GetInstance();
        skills.GetNewSkillList.Clear();
        skills.AddNewSkillToList(new SkillUnLockDataBase { mSkillName = "first", mSkillIndex = 1 });
        skills.AddNewSkillToList(new SkillUnLockDataBase { mSkillName = "second", mSkillIndex = 2 });
        FramesUntil(() => modules.IsOpen(XBModuleDefine.DefineSkillUnLock.MODULE_ID, XBModuleDefine.DefineSkillUnLock.UI_MAIN));
        SkillUnLockMainUI popup = (SkillUnLockMainUI)modules.GetOpennedUi(XBModuleDefine.DefineSkillUnLock.MODULE_ID, XBModuleDefine.DefineSkillUnLock.UI_MAIN);
        popup.ClickBgClose();
        popup.ClickBgClose();
        Assert.Equal(new[] { "second" }, skills.GetNewSkillList.Select(s => s.mSkillName).ToArray());
        FramesUntil(() => !modules.IsOpen(XBModuleDefine.DefineSkillUnLock.MODULE_ID, XBModuleDefine.DefineSkillUnLock.UI_MAIN));
        skills.GetNewSkillList.Clear();
    }

    // Hidden weapons: the data notice keeps the handbook; the list drops owned weapons from it and sums their
    // levels; an upgrade reply adds experience or replaces the level data, and a refused one changes nothing.
    [Fact]
    public void HiddenWeaponListAndUpgradeRepliesKeepTheWeapons()
    {
        ProtoAnqi.C0823_AnqiDataNotifyMessage notice = new ProtoAnqi.C0823_AnqiDataNotifyMessage();
        ProtoAnqi.C0820_AnqiDataRespMessage list = new ProtoAnqi.C0820_AnqiDataRespMessage();
        foreach (int id in new[] { 5, 7 })
        {
            notice.upgradeItems.Add(new ProtoAnqi.AnqiUpgradeNotifyDataItem { anqiId = id });
            notice.castItems.Add(new ProtoAnqi.AnqiCastNotifyDataItem { anqiId = id });
            list.anqiDataItems.Add(new ProtoAnqi.AnqiDataItem { anqiId = id, castDataItem = new ProtoAnqi.AnqiCastDataItem(), dataItem = new ProtoAnqi.AnqiUpgradeDataItem { level = id == 5 ? 3 : 5, curExp = 1 } });
        }
        notice.menuItems.Add(new ProtoAnqi.AnqiMenuNotifyDataItem { anqiId = 5 });
        notice.menuItems.Add(new ProtoAnqi.AnqiMenuNotifyDataItem { anqiId = 6 });
        Deliver(823, notice);
        AnQiManager anqi = AnQiManager.GetInst();
        int told = 0;
        SteinSimpleDele listener = () => told++;
        anqi.OnActiveAnQiListeInvoke += listener;
        try
        {
            Deliver(820, list);
        }
        finally
        {
            anqi.OnActiveAnQiListeInvoke -= listener;
        }
        Assert.Equal(1, told);
        Assert.Equal(8, anqi.anqisumlevel);
        Assert.Equal(new[] { 6 }, anqi.Hoodbookdate.menuItems.Select(m => m.anqiId).ToArray());

        Deliver(821, new ProtoAnqi.C0821_AnqiUpgradeRespMessage { anqiId = 5, success = false, newCurExp = 50 });
        Assert.Equal(1, anqi.GetAnQi(5).dataItem.curExp);
        Deliver(821, new ProtoAnqi.C0821_AnqiUpgradeRespMessage { anqiId = 5, success = true, newCurExp = 50 });
        Assert.Equal(50, anqi.GetAnQi(5).dataItem.curExp);
        Deliver(821, new ProtoAnqi.C0821_AnqiUpgradeRespMessage { anqiId = 7, success = true, battleScore = 30, newDataItem = new ProtoAnqi.AnqiUpgradeDataItem { level = 6 } });
        Assert.Equal(6, anqi.GetAnQi(7).dataItem.level);
        Assert.Equal(30, anqi.GetAnQi(7).battleScore);
        Assert.Equal(10, anqi.anqisumlevel);
    }

    static ProtoSkill.RoleSkillItem WeaponSkill(int id, int remainMs)
    {
        return new ProtoSkill.RoleSkillItem { skillId = id, remainTime = remainMs };
    }

    // Hidden weapon skills: the list notice replaces the role's equipped skills, an add or update notice
    // replaces one by id, a delete notice removes it; remaining cooldowns arrive in ms and are kept in seconds.
    [Fact]
    public void HiddenWeaponSkillNoticesKeepTheEquippedSkills()
    {
        XBSkillList equipped = RoleCharacter.GetInstance().RolePlayer.mEquipSkillList;
        equipped.AddSkill(new XBSkillInfo { id = 7400 });
        ProtoAnqi.C0835_AnqiSkillListAddNotifyMessage list = new ProtoAnqi.C0835_AnqiSkillListAddNotifyMessage();
        list.roleSkillItem.Add(WeaponSkill(7401, 5000));
        list.roleSkillItem.Add(WeaponSkill(7402, 0));
        Deliver(835, list);
        Assert.Equal(2, equipped.Count);
        Assert.Null(equipped.GetSkill(7400));
        Assert.Equal(5f, equipped.GetSkill(7401).remainCdTime);

        Deliver(834, new ProtoAnqi.C0834_AnqiSkillAddNotifyMessage { roleSkillItem = WeaponSkill(7402, 3000) });
        ProtoAnqi.C0836_AnqiSkillListUpdNotifyMessage update = new ProtoAnqi.C0836_AnqiSkillListUpdNotifyMessage();
        update.roleSkillItem.Add(WeaponSkill(7401, 2000));
        Deliver(836, update);
        Assert.Equal(2, equipped.Count);
        Assert.Equal(3f, equipped.GetSkill(7402).remainCdTime);
        Assert.Equal(2f, equipped.GetSkill(7401).remainCdTime);

        Deliver(833, new ProtoAnqi.C0833_AnqiSkillDelNotifyMessage { skillId = 7401 });
        Assert.Null(equipped.GetSkill(7401));
        equipped.Clear();
    }
}
