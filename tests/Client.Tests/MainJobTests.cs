using System.Collections.Generic;
using System.Linq;
using ProtoLogin;
using ProtoGrade;
using ProtoOffline;
using ProtoRole;
using ProtoTitle;
using UnityEngine;
using Xunit;
using static ClientHelpers;

[Collection("Client")]
public class MainJobTests
{
    public MainJobTests(ClientStartFixture client)
    {
    }

    static TitleEffectItem Effect(int id)
    {
        return new TitleEffectItem { titleId = id, titleName = "t" + id, titleEffectId = 100 + id };
    }

    // Two categories: 1 holds titles 11 and 12, 2 holds title 11 again (a title id is only unique
    // within its category).
    static C0640_TitleRespMessage TitleList(TitleEffectItem current)
    {
        C0640_TitleRespMessage list = new C0640_TitleRespMessage { currentTitle = current };
        TitleBaseItem first = new TitleBaseItem { titleIndexId = 1, titleBaseName = "first" };
        first.titleItem.Add(new TitleItem { titleId = 11, titleEffectItem = Effect(11), overTime = "never" });
        first.titleItem.Add(new TitleItem { titleId = 12, titleEffectItem = Effect(12) });
        TitleBaseItem second = new TitleBaseItem { titleIndexId = 2, titleBaseName = "second" };
        second.titleItem.Add(new TitleItem { titleId = 11, titleEffectItem = Effect(21) });
        list.baseItem.Add(first);
        list.baseItem.Add(second);
        return list;
    }

    static TitleItem Title(int category, int id)
    {
        return TitleManager.GetInst().GetTitle(category, id);
    }

    // The title list (640) is kept and its current title put on the role; a list without one keeps
    // the role's title. Gaining (643), timing out (642) and new time data (647) change the title of
    // their category in place; a title the category does not hold is ignored.
    [Fact]
    public void TitleListIsKeptAndItsNoticesChangeTheTitleOfTheirCategory()
    {
        Deliver(640, TitleList(Effect(12)));
        Assert.Equal(12, RoleCharacter.GetInstance().ActorModel.characterData.titleInfo.titleId);
        Deliver(640, TitleList(null));
        Assert.Equal(12, RoleCharacter.GetInstance().ActorModel.characterData.titleInfo.titleId);
        Assert.Equal(new[] { "first", "second" }, TitleManager.GetInst().GetList().Select(b => b.titleBaseName));

        Deliver(643, new C0643_TitleAddNotifyMessage { titleIndexId = 2, titleId = 11 });
        Assert.True(Title(2, 11).flag);
        Assert.False(Title(1, 11).flag);
        Assert.True(TitleManager.GetInst().IsActivite(TitleManager.GetInst().GetList()[1]));
        Assert.False(TitleManager.GetInst().IsActivite(TitleManager.GetInst().GetList()[0]));

        Deliver(642, new C0642_TitleTimeOutNotifyMessage { titleIndexId = 2, titleId = 11 });
        Assert.False(Title(2, 11).flag);

        Deliver(647, new C0647_TitleDataNotifyMessage { titleIndexId = 1, titleItem = new TitleItem { titleId = 11, overTime = "tomorrow" } });
        Assert.Equal("tomorrow", Title(1, 11).overTime);
        Deliver(647, new C0647_TitleDataNotifyMessage { titleIndexId = 1, titleItem = new TitleItem { titleId = 99, overTime = "x" } });
        Assert.Null(Title(1, 99));
        Assert.Null(Title(3, 11));
    }

    // A wear answer (641) marks the title owned and worn and puts its effect on the role's own
    // sprite; a refused one toasts its reason and changes nothing. Taking off (644) a title that is
    // not the worn one keeps the sprite's title; taking off the worn one clears it.
    [Fact]
    public void WearAnswerPutsTheTitleOnTheOwnSpriteAndTakingItOffClearsIt()
    {
        // The own role's sprite as the first game scene has it join the character manager; when the
        // manager does not hold it, it joins for this test only and leaves again.
        RoleCharacter role = RoleCharacter.GetInstance();
        bool held = role.CharacterView != null && SteinCharacterManager.GetInstance().HaveCharacter(role.CharacterType, role.CharacterId);
        if (!held)
        {
            if (SteinCharacterManager.GetInstance().HaveCharacter(role.CharacterType, role.CharacterId))
                SteinCharacterManager.GetInstance().RemoveCharacterFromTypeDic(role);
            XBCharacterManager.GetInstance().Add(role);
        }
        try
        {
            Deliver(640, TitleList(null));
            XBActor sprite = (XBActor)SteinCharacterManager.GetInstance().FindCharacter(RoleCharacter.GetInstance().CharacterType, RoleCharacter.GetInstance().CharacterId).CharacterModel;

            Deliver(641, new C0641_TitleWearRespMessage { success = (int)EResultType.ResultFailed, failInfo = "not yours", titleIndexId = 1, titleId = 12 });
            ToastShows("not yours");
            Assert.False(Title(1, 12).wearFlag);

            Deliver(641, new C0641_TitleWearRespMessage { success = (int)EResultType.ResultOK, titleIndexId = 1, titleId = 12 });
            Assert.True(Title(1, 12).flag);
            Assert.True(Title(1, 12).wearFlag);
            Assert.Equal(112, sprite.characterData.titleInfo.titleEffectId);

            Deliver(644, new C0644_TitleCanelRespMessage { success = (int)EResultType.ResultOK, titleIndexId = 1, titleId = 11 });
            Assert.False(Title(1, 11).wearFlag);
            Assert.Equal(12, sprite.characterData.titleInfo.titleId);

            Deliver(644, new C0644_TitleCanelRespMessage { success = (int)EResultType.ResultOK, titleIndexId = 1, titleId = 12 });
            Assert.False(Title(1, 12).wearFlag);
            Assert.True(Title(1, 12).flag);
            Assert.Null(sprite.characterData.titleInfo);
        }
        finally
        {
            if (!held)
            {
                SteinCharacterManager.GetInstance().RemoveCharacterFromTypeDic(role);
                UnityEngine.Object.DestroyImmediate(role.CharacterView.gameObject);
            }
        }
    }

    // The offline experience panel (980) is kept by the award module for its offline panel; a
    // refused claim (981) toasts the server's reason.
    [Fact]
    public void OfflineExpPanelIsKeptForTheAwardModuleAndARefusedClaimToastsItsReason()
    {
        Deliver(980, new C0980_OfflineExpPanelRespMessage { totalExp = 5000, offlineTime = 120 });
        // The module loads on its first call and then runs the call it was given.
        AwardModule award = null;
        for (int i = 0; i < 60 && (award == null || award.OffLineServerData == null); i++)
        {
            award = (AwardModule)SteinModuleManager.GetInstance().GetModule(XBModuleDefine.DefineAward.MODULE_ID);
            PlayerLoopRunner.Frame();
        }
        Assert.Equal(5000, award.OffLineServerData.totalExp);

        Deliver(981, new C0981_OfflineExpReceiveRespMessage { result = (int)EResultType.ResultFailed, info = "claimed already" });
        ToastShows("claimed already");
    }

    // A role deleted on the server (111) leaves the role list; an unknown id leaves it as it was.
    [Fact]
    public void RoleDeleteAnswerDropsTheRoleFromTheRoleList()
    {
        List<UserRoleItem> roles = GameMainRoleEnterManager.GetInstance().userRoleList;
        List<UserRoleItem> kept = new List<UserRoleItem>(roles);
        try
        {
            roles.Clear();
            roles.Add(new UserRoleItem { roleId = 71, roleName = "a" });
            roles.Add(new UserRoleItem { roleId = 72, roleName = "b" });
            Deliver(111, new C0111_RoleDeleteRespMessage { roleId = 99 });
            Assert.Equal(2, roles.Count);
            Deliver(111, new C0111_RoleDeleteRespMessage { roleId = 71 });
            Assert.Equal(72, roles.Single().roleId);
        }
        finally
        {
            roles.Clear();
            roles.AddRange(kept);
            // The answer reopens the role select screen (or the create screen once no role is left);
            // the login screens are left as they were.
            for (int i = 0; i < 30; i++)
                PlayerLoopRunner.Frame();
            SteinModuleManager.GetInstance().CloseUI(1, 4);
            SteinModuleManager.GetInstance().CloseUI(1, 5);
            PlayerLoopRunner.Frame();
        }
    }

    // A role enter answer that is not a success (type other than 1) toasts its reason.
    [Fact]
    public void RefusedRoleEnterToastsItsReason()
    {
        Deliver(104, new C0104_RoleEnterRespMessage { type = 2, info = "map is full" });
        ToastShows("map is full");
    }

    // The rank table (770) is kept with the current and top rank; a refused rank-up (772) toasts
    // its reason and keeps the rank, an accepted one moves the manager and the role to the new rank.
    [Fact]
    public void ArmyRankTableIsKeptAndARankUpMovesTheRoleOnlyWhenAccepted()
    {
        C0770_GradeDataNotifyMessage table = new C0770_GradeDataNotifyMessage { gradeId = 1 };
        table.gradeItem.Add(new GradeDataItem { gradeId = 1, gradeName = "private", maxGradeId = 3 });
        table.gradeItem.Add(new GradeDataItem { gradeId = 2, gradeName = "corporal", maxGradeId = 3 });
        Deliver(770, table);
        ArmyRankManager ranks = ArmyRankManager.GetInst();
        Assert.Equal("private", ranks.GetCurArmyRankData().gradeName);
        Assert.Equal(3, ranks.mMaxID);

        Deliver(772, new C0772_GradeLevelUpRespMessage { result = false, curGradeId = 2, info = "not enough merit" });
        ToastShows("not enough merit");
        Assert.Equal(1, ranks.curArmyRankID);

        Deliver(772, new C0772_GradeLevelUpRespMessage { result = true, curGradeId = 2 });
        Assert.Equal("corporal", ranks.GetCurArmyRankData().gradeName);
        Assert.Equal(2, RoleCharacter.GetInstance().RolePlayer.GradeId);
    }

    // A new name notice (1562) for the own role renames it; the rename answer (1563) renames the
    // role only when accepted, and toasts its text either way.
    [Fact]
    public void RenameNoticeAndAcceptedRenameAnswerRenameTheOwnRole()
    {
        GameRolePlayer role = RoleCharacter.GetInstance().RolePlayer;
        string name = role.Name;
        try
        {
            Deliver(1562, new C1562_RoleChangeNewNameNotifyMessage { roleId = role.RoleId, roleName = "Renamed" });
            Assert.Equal("Renamed", role.Name);

            Deliver(1563, new C1563_RoleCreateNameRespMessage { result = (int)EResultType.ResultFailed, roleName = "Taken", info = "name taken" });
            ToastShows("name taken");
            Assert.Equal("Renamed", role.Name);

            Deliver(1563, new C1563_RoleCreateNameRespMessage { result = (int)EResultType.ResultOK, roleName = "Chosen" });
            Assert.Equal("Chosen", role.Name);
        }
        finally
        {
            role.ChangeName(name);
        }
    }

    // Claiming offline experience (981) and recovering missed rewards, one (984) or all (985), send
    // the kind of claim as its ordinal.
    [Fact]
    public void OfflineClaimAndRecoveryRequestsCarryTheirKind()
    {
        GameServerHelper.GetInstance().ResetPreMsg();
        AwardDataManager.GetInstance().OffLineGetExp(AwardDataManager.EnumOffLineExpGet.Double);
        Assert.Equal(1, Sent<C0981_OfflineExpReceiveReqMessage>(981).type);

        AwardDataManager.GetInstance().SendRetrieve(7, AwardDataManager.EnumRetrieveType.SINGLE_PERFECT);
        C0984_RecoveryReqMessage one = Sent<C0984_RecoveryReqMessage>(984);
        Assert.Equal(7, one.recoveryId);
        Assert.Equal(2, one.recoveryType);

        AwardDataManager.GetInstance().SendOneKeyRetrieve(AwardDataManager.EnumRetrieveType.TOTAL_PERFECT);
        Assert.Equal(3, Sent<C0985_RecoveryAllReqMessage>(985).recoveryType);
    }

    // The battle state notice (484) makes the role aggressive for state 1 only, any other state
    // passive, and tells the listeners whether the role is now passive.
    [Fact]
    public void BattleStateNoticeMakesTheRoleAggressiveOnlyForStateOne()
    {
        List<bool> heard = new List<bool>();
        SteinBoolDele listener = passive => heard.Add(passive);
        GameMainManager.GetInstance().BattleStateChangeInvoke += listener;
        try
        {
            Deliver(484, new C0484_RoleBattleStateNotifyMessage { state = 1 });
            Assert.True(RoleCharacter.GetInstance().InCombat);
            Deliver(484, new C0484_RoleBattleStateNotifyMessage { state = 2 });
            Assert.False(RoleCharacter.GetInstance().InCombat);
            Assert.Equal(new[] { false, true }, heard);
        }
        finally
        {
            GameMainManager.GetInstance().BattleStateChangeInvoke -= listener;
            RoleCharacter.GetInstance().EnterPassitive();
        }
    }

    // An accepted PK mode answer (311) sets the role's PK type; a refused one opens the one-button
    // dialog with the server's error and keeps the type.
    [Fact]
    public void PkModeAnswerSetsTheTypeOrShowsTheRefusalInADialog()
    {
        GameRolePlayer role = RoleCharacter.GetInstance().RolePlayer;
        int pk = role.PkType;
        try
        {
            Deliver(311, new C0311_PKTypeSetRespMessage { state = 1, pkType = 2 });
            Assert.Equal(2, role.PkType);

            Deliver(311, new C0311_PKTypeSetRespMessage { state = 0, pkType = 3, errorInfo = "not in this map" });
            for (int i = 0; i < 60 && !SteinModuleManager.GetInstance().IsOpen(1000, 1); i++)
                PlayerLoopRunner.Frame();
            ASteinUIBase dialog = SteinModuleManager.GetInstance().GetOpennedUi(1000, 1);
            Assert.NotNull(dialog);
            Assert.Contains(dialog.GetComponentsInChildren<UILabel>(false), l => l.text.EndsWith("not in this map"));
            Assert.Equal(2, role.PkType);
        }
        finally
        {
            role.PkType = pk;
            SteinModuleManager.GetInstance().CloseUI(1000, 1);
        }
    }

    // A head change answer (1661) toasts its text; only an accepted change of head type 0 sets the
    // role's head icon.
    [Fact]
    public void HeadChangeAnswerSetsTheHeadIconOnlyForAnAcceptedPortrait()
    {
        GameRolePlayer role = RoleCharacter.GetInstance().RolePlayer;
        int icon = role.HeadIcon;
        try
        {
            Deliver(1661, new C1661_RoleHeadChangeRespMessage { result = (int)EResultType.ResultFailed, HeadType = 0, HeadIcon = 41, info = "locked head" });
            ToastShows("locked head");
            Assert.Equal(icon, role.HeadIcon);
            Deliver(1661, new C1661_RoleHeadChangeRespMessage { result = (int)EResultType.ResultOK, HeadType = 1, HeadIcon = 42 });
            Assert.Equal(icon, role.HeadIcon);
            Deliver(1661, new C1661_RoleHeadChangeRespMessage { result = (int)EResultType.ResultOK, HeadType = 0, HeadIcon = 43 });
            Assert.Equal(43, role.HeadIcon);
        }
        finally
        {
            role.HeadIcon = icon;
        }
    }

    // A skill replace notice (1121) rebuilds the role's normal skills: a remaining cooldown arrives in ms and is
    // kept in seconds, and the members of a skill group share the origin's one button.
    [Fact]
    public void SkillReplaceNoticeKeepsCooldownsInSecondsAndOneButtonAGroup()
    {
        ProtoSkill.C1121_SkillReplaceNotifyMessage replace = new ProtoSkill.C1121_SkillReplaceNotifyMessage();
        replace.skillItems.Add(new ProtoSkill.RoleSkillItem { skillId = 7501, index = 1, remainTime = 3000 });
        replace.skillItems.Add(new ProtoSkill.RoleSkillItem { skillId = 7502, index = 2 });
        ProtoSkill.SkillGroupPolicyItem group = new ProtoSkill.SkillGroupPolicyItem { skillId = 7501 };
        group.skillGroupItems.Add(new ProtoSkill.SkillGroupItem { skillId = 7501 });
        group.skillGroupItems.Add(new ProtoSkill.SkillGroupItem { skillId = 7502 });
        replace.skillGroupPolicyItem.Add(group);
        XBSkillList skills = RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.NormalSkill);
        try
        {
            Deliver(1121, replace);
            Assert.InRange(skills.GetSkill(7501).remainCdTime, 2f, 3f);
            Assert.Single(skills.GetIconConfig());
        }
        finally
        {
            skills.SkillGroupPolicy = null;
            skills.Clear();
        }
    }
}
