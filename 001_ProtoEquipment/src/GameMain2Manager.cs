/*
 * Routes game-server notifications to handlers for chat, skills, life skills, partners and their
 * bonds, anqi items and their skills, shape-shifting and its elixirs, elixir pills, two melee
 * modes and immortals. Startup subscribes OnMessageReceived to the shared connector's
 * MessageReceived event, and Terminate removes it. While subscribed, the negated CommandId of each
 * notification picks a case, GetData unpacks the typed payload, and a handler processes it before
 * the notification is marked used. Many handlers follow one pattern: on a failed result they show
 * the server's text, otherwise they write the payload into a feature manager singleton, then open
 * or call a UI module through SteinModuleManager. A few handlers also send a follow-up request
 * back to the server, and the class itself keeps only its single instance and one public callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoChat;
using ProtoLife;
using ProtoPartner;
using ProtoPartnership;
using ProtoAnqi;
using ProtoShapeShifting;
using ProtoElixir;
using ProtoMelee;
using ProtoFourSeas;
using ProtoImmortal;
/// <summary>
/// Reached only through GetInstance. It holds no per-message data, so every value a handler reads
/// or stores lives in the feature managers it calls.
/// </summary>
public sealed class GameMain2Manager
{
    /// <summary>
    /// Manager 单例
    /// </summary>
    private static GameMain2Manager mInstance = null;

    /// <summary>
    /// Listener signature for an immortal whose state is 1. It receives the player's role ID, the
    /// immortal's name, its instance ID and its upgrade level, in that order.
    /// </summary>
    public delegate void PetsFightInfoChangeDele(string roleID, string name, string instanceid, int level);

    /// <summary>
    /// A plain delegate field rather than an event: listeners add themselves with +=, and a plain
    /// assignment replaces every listener. ProcessImmortalUpgradePanel and
    /// ProcessImmortalChangeName invoke it, and only when it is non-null and the affected
    /// immortal's state is 1.
    /// </summary>
    public PetsFightInfoChangeDele OnPetsFightInfoChangeInvoke;



    /// <summary>
    /// Private, so the only instance is the one GetInstance creates.
    /// </summary>
    private GameMain2Manager()
    {
    }

    /// <summary>
    /// Creates the instance on the first call and returns that same object on every later call.
    /// </summary>
    public static GameMain2Manager GetInstance()
    {
        if (mInstance == null)
        {
            mInstance = new GameMain2Manager();
        }

        return mInstance;
    }

    /// <summary>
    /// 启动游戏主程序管理器，主要用于初始化各个方面的数据资源以在游戏进程中可以快速使用
    /// </summary>
    public void Startup()
    {
        // Each call adds one more subscription of OnMessageReceived. Two calls without a Terminate
        // in between would run every handler twice per notification, so each Startup should be
        // paired with one Terminate.
        GameServerHelper.GetInstance().Connector.MessageReceived += OnMessageReceived;
    }

    /// <summary>
    /// 终止游戏主程序管理器，主要用于释放各个资源
    /// </summary>
    public void Terminate()
    {
        // Removes one subscription of the same method. Under C# delegate rules, removing a method
        // that is not subscribed leaves the event unchanged.
        GameServerHelper.GetInstance().Connector.MessageReceived -= OnMessageReceived;
    }

    /// <summary>
    /// Receives every notification the connector raises, including commands no case lists. A
    /// notification is marked used only when a case matched and its handler returned without
    /// throwing.
    /// </summary>
    public void OnMessageReceived(Albenor.Commons.Network.IConnector connector, Albenor.Commons.Network.Notification notification)
    {
        // An exception from GetData or from any handler is caught below and logged here, so it
        // never reaches the connector. In that case MarkUsed is skipped and the notification stays
        // unmarked.
        try
        {
            // Starts as true, so no matched case has to set it. Only the default branch clears it.
            bool isConsumed = true;
            // The switch tests the negated id. A notification with CommandId -1810 reaches case
            // 1810, while one with a positive CommandId becomes negative and falls through to
            // default.
            switch (-notification.CommandId)
            {
                // Each case pairs one command number with one payload class. GetData must be given
                // the class that belongs to that number.
                case 496:
                    {
                        ProcessFunctionList(notification.GetData<ProtoActivity.C0496_GameFunctionListNotifyMessage>()); 
                        break;
                    }
                // Cases 1810 to 1813 cover the chat room: entering, leaving, the anchor list and
                // an anchor joining. The anchor list stored by case 1812 is the one that case 1811
                // later empties.
                case 1810: //進入聊天室
                    {
                        ProcessChatRoomEnterRespMessage(notification.GetData<ProtoChat.C1810_ChatRoomEnterRespMessage>());
                        break;
                    }
                case 1811: //退出聊天室
                    {
                        ProcessChatRoomExitRespMessage(notification.GetData<ProtoChat.C1811_ChatRoomExitRespMessage>());
                        break;
                    }
                case 1812: //聊天室主播數據
                    {
                        ProcessChatRoomAnchorRespMessage(notification.GetData<ProtoChat.C1812_ChatRoomAnchorRespMessage>());
                        break;
                    }
                case 1813: //主播加入房間通知
                    {
                        ProcessChatRoomAnchorJoinRespMessage(notification.GetData<ProtoChat.C1813_ChatRoomAnchorJoinNotifyMessage>());
                        break;
                    }
                // The handler for this command has an empty body. Because the case still matches,
                // the notification is nonetheless marked used.
                case 1800:
                    {
                        ProcessChatVoiceParameterRespMessage(notification.GetData<ProtoChat.C1800_ChatVoiceParameterRespMessage>());
                        break;
                    }
                case 1801:
                    {
                        ProcessChatSendRespMessage(notification.GetData<ProtoChat.C1801_ChatSendRespMessage>());
                        break;
                    }
                case 1802:
                    {
                        // The handler may rewrite the channel type of this message before storing
                        // it; see ChatRouteNotifyMessage.
                        ChatRouteNotifyMessage(notification.GetData<ProtoChat.C1802_ChatRouteNotifyMessage>());
                        break;
                    }
                case 1806:
                    {
                        ProcessChatTrumpetRespMessage(notification.GetData<ProtoChat.C1806_ChatConfigRespMessage>());
                        break;
                    }
                case 1804: //离线消息
                    {
                        ProcessFecthChatOffLineMsg(notification.GetData<ProtoChat.C1804_ChatFetchOfflineRespMessage>());
                        break;
                    }
                case 1805: //是否有离线消息
                    {
                        ProcessChatOffLineNotify(notification.GetData<ProtoChat.C1805_ChatHaveOfflineNotifyMessage>());
                        break;
                    }
                // Unlike its neighbours this case has no braces, but it behaves the same way: one
                // handler call, then break.
                case 1815://离线聊天黑名单玩家删除

                    PrcessChatRemovePlayer(notification.GetData<ProtoChat.C1815_ChatClearNotifyMessage>());

                    break;
                // Cases 630 to 635 and 1120 update skill data. Case 632 also drives the joystick
                // skill buttons.
                case 632:
                    ProcessSkillNewNotifyMessage(notification.GetData<ProtoSkill.C0632_SkillNewNotifyMessage>());
                    break;
                case 630:
                    {
                        ProcessSkillPanelDataMessage(notification.GetData<ProtoSkill.C0630_SkillPanelRespMessage>());
                        break;
                    }
                case 631:
                    {
                        ProcessSkillUpgradeDataMessage(notification.GetData<ProtoSkill.C0631_SkillUpgradeRespMessage>());
                        break;
                    }
                case 633:
                    {
                        ProcessSkillReset(notification.GetData<ProtoSkill.C0633_SkillResetRespMessage>());
                        break;
                    }
                case 634:
                    {
                        ProcessSkillOperType(notification.GetData<ProtoSkill.C0634_SkillOperRespMessage>());
                        break;
                    }
                case 635:
                    {
                        ProcessSkillChangeIndex(notification.GetData<ProtoSkill.C0635_SkillChangeIndexRespMessage>());
                        break;
                    }
                case 1120:
                    {
                        ProcessSkillEffectChange(notification.GetData<ProtoSkill.C1120_RoleSkillChangeNotifyMessage>());
                        break;
                    }
                case 970:
                    {
                        ProcessLifeSkillData(notification.GetData<ProtoLife.C0970_LifeRoleDataNotifyMessage>());
                        break;
                    }
                case 971:
                    {
                        ProcessLifeSkillGather(notification.GetData<ProtoLife.C0971_LifeMineInfoRespMessage>());
                        break;
                    }
                case 976:
                    {
                        ProcessLifeSkillMake(notification.GetData<ProtoLife.C0976_LifeMakeInfoRespMessage>());
                        break;
                    }
                case 973:
                    {
                        ProcessLifeGatherResultResp(notification.GetData<ProtoLife.C0973_LifeMineRespMessage>());
                        break;
                    }
                case 977:
                    {
                        ProcessLifeMakingThingResp(notification.GetData<ProtoLife.C0977_LifeMakeRespMessage>());
                        break;
                    }
                case 974:
                    {
                        ProcessLifeSkillGatherLevelupResp(notification.GetData<ProtoLife.C0974_LifeMineLevelUpgradeRespMessage>());
                        break;
                    }
                case 972:
                    {
                        ProcessLifeGatherInfo(notification.GetData<ProtoLife.C0972_LifeMineReadyRespMessage>());
                        break;
                    }
                //新增加角色动作
                case 978:
                    {
                        ProcessPlayGatherAction(notification.GetData<ProtoLife.C0978_LifeMineNotifyMessage>());
                        break;
                    }
                case 979:
                    {
                        ProcessLifeSkillAutoGather(notification.GetData<ProtoLife.C0979_LifeMineAutoOpenNotifyMessage>());
                        break;
                    }
                case 730:
                    {
                        ProcessPartnerBaseNotify(notification.GetData<ProtoPartner.C0730_PartnerBaseNotifyMessage>());
                        break;
                    }
                case 731:
                    {
                        ProcessPartnerActive(notification.GetData<ProtoPartner.C0731_PartnerActiveRespMessage>());
                        break;
                    }
                case 732:
                    {
                        ProcessPartnerUpgrade(notification.GetData<ProtoPartner.C0732_PartnerUpgradeRespMessage>());
                        break;
                    }
                case 733:
                    {
                        ProcessPartnerStar(notification.GetData<ProtoPartner.C0733_PartnerRisingStarRespMessage>());
                        break;
                    }
                case 734:
                    {
                        ProcessPartnerSetGroup(notification.GetData<ProtoPartner.C0734_PartnerBattleGroupSelectRespMessage>());
                        break;
                    }
                case 737:
                    {
                        ProcessParterBattle(notification.GetData<ProtoPartner.C0737_PartnerBattleRespMessage>());
                        break;
                    }
                case 741:
                    {
                        ProcessPartnerSkillUpgrade(notification.GetData<ProtoPartner.C0741_PartnerUpgradeSkillRespMessage>());
                        break;
                    }
                case 742:
                    {
                        ProcessPartnerSkillUpgradePanel(notification.GetData<ProtoPartner.C0742_PartnerUpgradeSkillPanelRespMessage>());
                        break;
                    }
                case 743:
                    {
                        ProcessPartnerSkillForget(notification.GetData<ProtoPartner.C0743_PartnerRemoveSkillRespMessage>());
                        break;
                    }
                case 745:
                    {
                        ProcessPartnerReborn(notification.GetData<ProtoPartner.C0745_PartnerRebirthRespMessage>());
                        break;
                    }
                case 746:
                    {
                        PrcessPartnerRebornConfirm(notification.GetData<ProtoPartner.C0746_PartnerRebirthAffirmRespMessage>());
                        break;
                    }
                case 747:
                    {
                        ProcessPartnerGroupAttri(notification.GetData<ProtoPartner.C0747_PartnerBattleAttrNotifyMessage>());
                        break;
                    }
                case 748:
                    {
                        ProcessPartnerSkillStudy(notification.GetData<ProtoPartner.C0748_PartnerStudySkillRespMessage>());
                        break;
                    }
                case 749:
                    {
                        ProcessParterSkillBookList(notification.GetData<ProtoPartner.C0749_PartnerStudySkillBookRespMessage>());
                        break;
                    }
                case 1850:
                    {
                        ProcessParnterTravelPanel(notification.GetData<ProtoPartnership.C1850_PartnershipRefreshRespMessage>());
                        break;
                    }
                case 1852:
                    {
                        ProcessParnterTravel(notification.GetData<ProtoPartnership.C1852_PartnershipTaskRespMessage>());
                        break;
                    }
                case 1860:
                    {
                        ProcessParnterTribePanel(notification.GetData<C1860_PartnerTribePanelRespMessage>());
                        break;
                    }
                case 1861:
                    {
                        ProcessParnterTribeAward(notification.GetData<C1861_PartnerTribeBoxRespMessage>());
                        break;
                    }
                case 1862:
                    {
                        ProcessParnterTribePrestigeAdd(notification.GetData<C1862_PartnerTribePrestigeAddNotifyMessage>());
                        break;
                    }
                // Cases 820 to 839 cover anqi items. Cases 833 to 836 change the player's equip
                // skill list rather than the item data.
                case 820:
                    {
                        ProcessAnQiList(notification.GetData<C0820_AnqiDataRespMessage>());
                        break;
                    }
                case 821:
                    {
                        ProcessAnQiUpgrade(notification.GetData<C0821_AnqiUpgradeRespMessage>());
                        break;
                    }
                case 822:
                    {
                        ProcessAnQiBreak(notification.GetData<C0822_AnqiBreakRespMessage>());
                        break;
                    }
                case 823:
                    {
                        ProcessAnQiDataNotif(notification.GetData<C0823_AnqiDataNotifyMessage>());
                        break;
                    }
                case 824:
                    {
                        ProcessAnQiMenu(notification.GetData<C0824_AnqiMenuRespMessage>());
                        break;
                    }
                case 825:
                    {
                        ProcessAnQiMenuMak(notification.GetData<C0825_AnqiMenuMakePanelRespMessage>());
                        break;
                    }
                case 826:
                    {
                        ProcessAnQiMake(notification.GetData<C0826_AnqiMakeRespMessage>());
                        break;
                    }
                case 827:
                    {
                        ProcessAnQiCast(notification.GetData<C0827_AnqiCastRespMessage>());
                        break;
                    }
                case 828:
                    {
                        ProcessAnQiWearPanel(notification.GetData<C0828_AnqiWearPanelRespMessage>());
                        break;
                    }

                case 830:
                    {
                        ProcessAnQiMenuType(notification.GetData<C0830_AnqiMenuTypeRespMessage>());
                        break;
                    }
                case 831:
                    {
                        ProcessAnqiMosaic(notification.GetData<C0831_AnqiMosaicAccRespMessage>());
                        break;
                    }
                case 832:
                    {
                        ProcessAnQiExcise(notification.GetData<C0832_AnqiExciseAccRespMessage>());
                        break;
                    }
                case 834:
                    {
                        ProcessSkillAddMessage(notification.GetData<C0834_AnqiSkillAddNotifyMessage>());
                        break;
                    }
                case 833:
                    {
                        ProcessSkillDeleteMessage(notification.GetData<C0833_AnqiSkillDelNotifyMessage>());
                        break;
                    }
                case 835:
                    {
                        ProcessSkillAddListMessage(notification.GetData<C0835_AnqiSkillListAddNotifyMessage>());
                        break;
                    }
                case 836:
                    {
                        ProcessSkillUpdateListMessage(notification.GetData<C0836_AnqiSkillListUpdNotifyMessage>());
                        break;
                    }
                case 838:
                    {
                        ProcessAnQiHandBook(notification.GetData<C0838_AnqiCollectPanelRespMessage>());
                        break;
                    }
                case 839:
                    {
                        ProcessAnQiATTR(notification.GetData<C0839_AnqiHelpAttrPanelRespMessage>());
                        break;
                    }
                // Cases 2910 to 2939 cover shape-shifting. Cases 2950 to 2959 cover its elixirs,
                // which ProcessShapeShiftingElixirMosaic and ProcessShapeShiftingElixirExcise move
                // in and out of a soul's slots.
                case 2910:
                    {
                        ProcessSoulNotify(notification.GetData<C2910_ShapeShiftingNotifyMessage>());
                        break;
                    }
                case 2911:
                    {
                        ProcessSoulLevel(notification.GetData<C2911_ShapeShiftingUpgradeRespMessage>());
                        break;
                    }
                case 2913:
                    {
                        ProcessSoulTransform(notification.GetData<C2913_ShapeShiftingRespMessage>());
                        break;
                    }
                case 2916:
                    {
                        ProcessSoulFight(notification.GetData<C2916_ShapeShiftingHaunterRespMessage>());
                        break;
                    }
                case 2917:
                    {
                        ProcessSoulLock(notification.GetData<C2917_ShapeShiftingLockRespMessage>());
                        break;
                    }
                case 2918:
                    {
                        ProcessSoulResolve(notification.GetData<C2918_ShapeShiftingResolveRespMessage>());
                        break;
                    }
                case 2921:
                    {
                        ProcessSoulActive(notification.GetData<C2921_ShapeShiftingActiveNotifyMessage>());
                        break;
                    }
                case 2923:
                    {
                        ProcessSoulResolvePreview(notification.GetData<C2923_ShapeShiftingResolveViewRespMessage>());
                        break;
                    }
                case 2926:
                    {
                        ProcessSoulDelete(notification.GetData<C2926_ShapeShiftingRemoveNotifyMessage>());
                        break;
                    }
                case 2928:
                    {
                        ProcessSoulShiftCD(notification.GetData<C2928_ShapeShiftingCdNotifyMessage>());
                        break;
                    }
                case 2912:
                    {
                        ProcessSoulQuality(notification.GetData<C2912_ShapeShiftingQualityRespMessage>());
                        break;
                    }
                case 2930:
                    {
                        ProcessUpdateVerve(notification.GetData<C2930_ShapeShiftingVerveUpgradeRespMessage>());
                        break;
                    }
                case 2931:
                    {
                        ProcessUpdateVerveTarget(notification.GetData<C2931_ShapeShiftingTargetNotifyMessage>());
                        break;
                    }
                case 2932:
                    {
                        ProcessVerveLightPanel(notification.GetData<C2932_ShapeShiftingVerveLightPanelRespMessage>());
                        break;
                    }
                case 2933:
                    {
                        ProcessVerve(notification.GetData<C2933_ShapeShiftingVerveLightRespMessage>());
                        break;
                    }
                case 2934:
                    {
                        ProcessShapeShifitingPanel(notification.GetData<C2934_ShapeShiftingPanelRespMessage>());
                        break;
                    }
                case 2935:
                    {
                        ProcessRefreshLightProgress(notification.GetData<C2935_ShapeShiftingVerveLightPreviewRespMessage>());
                        break;
                    }
                case 2936:
                    {
                        ProcessSoulFiveBookSelect(notification.GetData<C2936_ShapeShiftingFivePanelRespMessage>());
                        break;
                    }
                case 2937:
                    {
                        ProcessShapeShiftingSkillUpgrade(notification.GetData<C2937_ShapeShiftingSkillUpgradeRespMessage>());
                        break;
                    }
                case 2938:
                    {
                        ProcessShapeShiftingSkillPanelData(notification.GetData<C2938_ShapeShiftingSkillPanelRespMessage>());
                        break;
                    }
                case 2939:
                    {
                        ProcessShapeShiftingGroupPanelData(notification.GetData<C2939_ShapeShiftingGroupPanelRespMessage>());
                        break;
                    }
                case 2950:
                    {
                        ProcessShapeShiftingElixirHelp(notification.GetData<C2950_ShapeShiftingElixirHelpRespMessage>());
                        break;
                    }
                case 2951:
                    {
                        ProcessShapeShiftingElixirPanel(notification.GetData<C2951_ShapeShiftingElixirPanelRespMessage>());
                        break;
                    }
                case 2953:
                    {
                        ProcessShapeShiftingElixirActive(notification.GetData<C2953_ShapeShiftingElixirActiveRespMessage>());
                        break;
                    }
                case 2954:
                    {
                        ProcessShapeShiftingElixirCond(notification.GetData<C2954_ShapeShiftingElixirCondNotifyMessage>());
                        break;
                    }
                case 2955:
                    {
                        ProcessShapeShiftingElixirUpgrade(notification.GetData<C2955_ShapeShiftingElixirUpgradeRespMessage>());
                        break;
                    }
                case 2956:
                    {
                        ProcessShapeShiftingElixirUpgradeMosaic(notification.GetData<C2956_ShapeShiftingElixirMosaicRespMessage>());
                        break;
                    }
                case 2957:
                    {
                        ProcessShapeShiftingElixirExcise(notification.GetData<C2957_ShapeShiftingElixirExciseRespMessage>());
                        break;
                    }
                case 2958:
                    {
                        ProcessShapeShiftingElixirReset(notification.GetData<C2958_ShapeShiftingElixirResetRespMessage>());
                        break;
                    }
                case 2959:
                    {
                        ProcessShapeShiftingElixirChangeNotify(notification.GetData<C2959_ShapeShiftingElixirChangeNotifyMessage>());
                        break;
                    }
                case 840:
                    {
                        ProcessDanYaoNotify(notification.GetData<C0840_ElixirDataNotifyMessage>());
                        break;
                    }
                case 842:
                    {
                        ProcessDanYaoStageUp(notification.GetData<C0842_ElixirStageRespMessage>());
                        break;
                    }
                case 841:
                    {
                        ProcessDanYaoUseResp(notification.GetData<C0841_ElixirUseGoodsRespMessage>());
                        break;
                    }
                case 843:
                    {
                        ProcessDanYaoOpen(notification.GetData<C0843_ElixirPanelRespMessage>());
                        break;
                    }
                // Cases 280 to 287 feed the TombKing2 module. Cases 2100 to 2107 further down feed
                // the TombKing module.
                case 280:
                    {
                        ProcessTombKingPanel(notification.GetData<C0280_MeleePanelRespMessage>());
                        break;
                    }
                case 281:
                    {
                        ProcessTombKingLook(notification.GetData<C0281_MeleeRewardPanelRespMessage>());
                        break;
                    }
                case 282:
                    {
                        ProcessTombKingPlayDes(notification.GetData<C0282_MeleeDescRespMessage>());
                        break;
                    }
                case 283:
                    {
                        ProcessTombKingMatch(notification.GetData<C0283_MeleeApplyRespMessage>());
                        break;
                    }

                case 284:
                    {
                        ProcessTombKingCancelMatch(notification.GetData<C0284_MeleeApplyCancelRespMessage>());
                        break;
                    }
                case 285:
                    {
                        ProcessTombKingRankNotify(notification.GetData<C0285_MeleeRankNotifyMessage>());
                        break;
                    }
                case 286:
                    {
                        ProcessTombKingCurRankNotify(notification.GetData<C0286_MeleeRankRespMessage>());
                        break;
                    }
                case 287:
                    {
                        ProcessTombKingTips(notification.GetData<C0287_MeleeEnterNotifyMessage>());
                        break;
                    }

                //方尖碑乱斗
                case 2100:
                    {
                        ProcessTombKingMainPanel(notification.GetData<C2100_FourSeasPanelRespMessage>());
                        break;
                    }
                case 2101:
                    {
                        ProcessTombKingRankMorePanel(notification.GetData<C2101_FourSeasRankMoreRespMessage>());
                        break;
                    }
                case 2102:
                    {
                        ProcessTombKingMatchSuccess(notification.GetData<C2102_FourSeasMatchNotifyMessage>());
                        break;
                    }
                case 2103:
                    {
                        ProcessTombKingResult(notification.GetData<C2103_FourSeasPhaseResultNotifyMessage>());
                        break;
                    }
                case 2104:
                    {
                        ProcessTombKingAwardPanel(notification.GetData<C2104_FourSeasRewardInfoRespMessage>());
                        break;
                    }
                case 2105:
                    {
                        ProcessTombKing1V1Result(notification.GetData<C2105_FourSeasPre1V1ResultNotifyMessage>());
                        break;
                    }
                case 2106:
                    {
                        ProcessTombKingHistoryPanel(notification.GetData<C2106_FourSeasHistoryRankRespMessage>());
                        break;
                    }
                case 2107:
                    {
                        ProcessTombKingFinalKill(notification.GetData<C2107_FourSeasScoreNotifyMessage>());
                        break;
                    }
                // Cases 1360 to 1371 cover immortals. Several of these handlers expect the base
                // message of case 1360 to have been stored first.
                case 1360:
                    {
                        ProcessImmortalBasePanel(notification.GetData<C1360_ImmortalBaseNotifyMessage>());
                        break;
                    }
                case 1361:
                    {
                        ProcessImmortalActivePanel(notification.GetData<C1361_ImmortalActiveRespMessage>());
                        break;
                    }
                case 1362:
                    {
                        ProcessImmortalUpgradePanel(notification.GetData<C1362_ImmortalUpgradeRespMessage>());
                        break;
                    }
                case 1363:
                    {
                        ProcessImmortalStarPanel(notification.GetData<C1363_ImmortalStarRespMessage>());
                        break;
                    }
                case 1364:
                    {
                        ProcessImmortalBattlePanel(notification.GetData<C1364_ImmortalBattleRespMessage>());
                        break;
                    }
                case 1365:
                    {
                        ProcessImmortalRebirthViewPanel(notification.GetData<C1365_ImmortalRebirthViewRespMessage>());
                        break;
                    }
                case 1366:
                    {
                        ProcessImmortalRebirthPanel(notification.GetData<C1366_ImmortalRebirthRespMessage>());
                        break;
                    }
                case 1367:
                    {
                        ProcessImmortalResolveViewPanel(notification.GetData<C1367_ImmortalResolveViewRespMessage>());
                        break;
                    }
                case 1368:
                    {
                        ProcessImmortalResolvePanel(notification.GetData<C1368_ImmortalResolveRespMessage>());
                        break;
                    }
                case 1369:
                    {
                        ProcessImmortalWashingPanel(notification.GetData<C1369_ImmortalWashingRespMessage>());
                        break;
                    }
                case 1370:
                    {
                        ProcessImmortalWashingSavePanel(notification.GetData<C1370_ImmortalWashingSaveRespMessage>());
                        break;
                    }
                case 1371:
                    {
                        ProcessImmortalChangeName(notification.GetData<C1371_ImmortalChangeNameRespMessage>());
                        break;
                    }

                // Commands not listed here are left alone and are not marked used.
                default:
                    isConsumed = false;
                    break;
            }
            // Reached only when a case matched and its handler returned normally.
            if (isConsumed)
            {
                notification.MarkUsed();
            }
        }
        catch (Exception e)
        {
            // Logs the raw CommandId, which is still negative for the commands handled above, or 0
            // when the notification is null. The exception is formatted in as the second argument.
            Debug.LogErrorFormat("OnMessageReceived CommandID:{0} Error:{1}",
                notification == null ? 0 : notification.CommandId, e);
        }
    }

    #region 伙伴系统 ProcessPartnerSkillUpgrade
    /// <summary>
    /// 处理服务器传过来的数据
    /// </summary>
    /// <param name="pMsg"></param>
    private void ProcessPartnerBaseNotify(ProtoPartner.C0730_PartnerBaseNotifyMessage pMsg)
    {
        // Gives the whole base notification to FellowManager to refresh its partner list. No UI is
        // opened or called here.
        FellowManager.GetInst().RefreshFellowList(pMsg);
    }

    /// <summary>
    /// The result must equal exactly 1 to count as success; any other value only shows pMsg.info.
    /// On success FellowManager is refreshed first and the fellow module is told afterwards.
    /// </summary>
    private void ProcessPartnerActive(C0731_PartnerActiveRespMessage pMsg)
    {
        if (pMsg.result != 1)
        {
            AlertHelper.Text(pMsg.info);
        }
        else
        {
            FellowManager.GetInst().RefreshFellowActiveInfo(pMsg);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.CALL_FELLOW_ACTIVE, pMsg);
            // When the server sets show, the newly activated partner is fetched by partnerId and
            // passed to activity module UI 1. GetFellow's result is passed on without a null
            // check.
            if (pMsg.show)
            {
                PartnerBaseItem item = FellowManager.GetInst().GetFellow(pMsg.partnerId);
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineActivity.MODULE_ID, 1, item);
            }
        }
    }

    /// <summary>
    /// Same pattern as activation. A result other than 1 shows the text, and 1 refreshes the
    /// upgrade data in FellowManager before telling the fellow module.
    /// </summary>
    private void ProcessPartnerUpgrade(C0732_PartnerUpgradeRespMessage pMsg)
    {
        if (pMsg.result != 1)
        {
            AlertHelper.Text(pMsg.info);
        }
        else
        {
            FellowManager.GetInst().RefreshFellowUpgradeInfo(pMsg);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.CALL_FELLOW_UPGRADE, pMsg);
        }
    }

    /// <summary>
    /// On success the same message object is passed three times: to FellowManager, to the module
    /// call CALL_FELLOW_STAR, and to the star-up UI, which opens after the data is stored.
    /// </summary>
    private void ProcessPartnerStar(C0733_PartnerRisingStarRespMessage pMsg)
    {
        if (pMsg.result != 1)
        {
            AlertHelper.Text(pMsg.info);
        }
        else
        {
            FellowManager.GetInst().RefreshFellowStar(pMsg);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.CALL_FELLOW_STAR, pMsg);
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_STAR_UP, pMsg);
        }
    }

    /// <summary>
    /// Only the active battle group changes here, so the module receives GROUP_TAB_REFRESH with no
    /// payload. The fellows shown in the world are rebuilt only by ProcessParterBattle.
    /// </summary>
    private void ProcessPartnerSetGroup(C0734_PartnerBattleGroupSelectRespMessage pMsg)
    {
        if (pMsg.result != 1)
        {
            AlertHelper.Text(pMsg.info);
        }
        else
        {
            FellowManager.GetInst().UpdateFellowBattleActive(pMsg);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.GROUP_TAB_REFRESH, null);
        }
    }

    /// <summary>
    /// Besides updating FellowManager and the group UI, this rebuilds the role's list of fighting
    /// fellows. It first despawns the old fellows, then spawns one fellow per battle group.
    /// </summary>
    private void ProcessParterBattle(C0737_PartnerBattleRespMessage pMsg)
    {
        if (pMsg.result != 1)
        {
            AlertHelper.Text(pMsg.info);
        }
        else
        {
            FellowManager.GetInst().UpdateFellowBattle(pMsg);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.GROUP_REFRESH, pMsg.battleGroupItem);
            // Despawn step. Each listed fellow is removed from category 6 of mInternalManager
            // under the key "roleId_fellowId"; for example, role 1001 with fellow 5 gives
            // "1001_5". The keys are read here, before Clear on the next line empties the list.
            foreach (var v in RoleCharacter.GetInstance().CharacterModel.FellowIDList.Keys)
            {
                XBCharacterManager.GetInstance().mInternalManager.Remove(6, string.Format("{0}_{1}", RoleCharacter.GetInstance().CharacterModel.RoleId,v));
            }
            RoleCharacter.GetInstance().CharacterModel.FellowIDList.Clear();
            // Rebuild step. Each battle group in FellowManager gives its fighting fellow through
            // GetGroupFightID; a value of 0 or less means the group has none and is skipped. Each
            // fellow found is recorded with its upgrade level and spawned through AddFellow.
            for (int i = 0; i < FellowManager.GetInst().mBattleGroups.Count; i++)
            {
                var val = FellowManager.GetInst().mBattleGroups[i];
                int fellowID = FellowManager.GetInst().GetGroupFightID(val);
                if (fellowID > 0)
                {
                    var fellow = FellowManager.GetInst().GetFellow(fellowID);
                    RoleCharacter.GetInstance().CharacterModel.FellowIDList.Add(fellowID, fellow.upgradeItem.upgradeLevel);
                    RoleCharacter.GetInstance().AddFellow(fellowID, fellow.upgradeItem.upgradeLevel);
                }
            }
        }
    }

    /// <summary>
    /// On success FellowManager gets the partner ID, the new skill item and the battle score from
    /// the reply, and the module then receives the whole message.
    /// </summary>
    private void ProcessPartnerSkillUpgrade(C0741_PartnerUpgradeSkillRespMessage pMsg)
    {
        if (pMsg.result != 1)
        {
            AlertHelper.Text(pMsg.info);
        }
        else
        {
            FellowManager.GetInst().UpdateSkill(pMsg.partnerId, pMsg.skillItem,pMsg.battleScore);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.SKILL_UPGRADE, pMsg);
        }
    }

    /// <summary>
    /// Nothing is stored here. A successful panel reply is only forwarded to the fellow module as
    /// SKILL_UPGRADE_PANEL.
    /// </summary>
    private void ProcessPartnerSkillUpgradePanel(C0742_PartnerUpgradeSkillPanelRespMessage pMsg)
    {
        if (pMsg.result != 1)
        {
            AlertHelper.Text(pMsg.info);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.SKILL_UPGRADE_PANEL, pMsg);
        }
    }

    /// <summary>
    /// On success the skill at indexId is removed from partnerId and the battle score is updated.
    /// The module is then called with no payload.
    /// </summary>
    private void ProcessPartnerSkillForget(C0743_PartnerRemoveSkillRespMessage pMsg)
    {
        if (pMsg.result != 1)
        {
            AlertHelper.Text(pMsg.info);
        }
        else
        {
            FellowManager.GetInst().ForgetSkill(pMsg.partnerId, pMsg.indexId, pMsg.battleScore);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.SKILL_FORGET, null);
        }
    }

    /// <summary>
    /// Unlike its neighbours, this handler does not check a result: the reborn UI opens with
    /// whatever message arrived.
    /// </summary>
    private void ProcessPartnerReborn(C0745_PartnerRebirthRespMessage pMsg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_REBORN_UI, pMsg);
    }

    /// <summary>
    /// Only a successful confirmation changes FellowManager. No module is called here, so the UI
    /// learns of the change through other paths.
    /// </summary>
    private void PrcessPartnerRebornConfirm(C0746_PartnerRebirthAffirmRespMessage pMsg)
    {
        if (pMsg.result != 1)
        {
            AlertHelper.Text(pMsg.info);
        }
        else
        {
            FellowManager.GetInst().RefreshFellowReborn(pMsg);
        }
    }

    /// <summary>
    /// A notification with no result field. Both attribute fields are replaced with the lists in
    /// the message, then the battle score of groupId is updated.
    /// </summary>
    private void ProcessPartnerGroupAttri(C0747_PartnerBattleAttrNotifyMessage pMsg)
    {
        FellowManager.GetInst().mAttris = pMsg.battleAttrItems;
        FellowManager.GetInst().mAttris2 = pMsg.battleBondAttrItems;
        FellowManager.GetInst().UpdateGroupBattleScore(pMsg.groupId, pMsg.battleScore);
    }

    /// <summary>
    /// On success the studied skill is stored and the module is called with no payload.
    /// </summary>
    private void ProcessPartnerSkillStudy(C0748_PartnerStudySkillRespMessage pMsg)
    {
        if (pMsg.result != 1)
        {
            AlertHelper.Text(pMsg.info);
        }
        else
        {
            FellowManager.GetInst().RefreshStudySkill(pMsg);            
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.CALL_FELLOW_SKILL_STUDY, null);
        }
    }

    /// <summary>
    /// Stores the skill book list without checking any result and without touching the UI.
    /// </summary>
    private void ProcessParterSkillBookList(C0749_PartnerStudySkillBookRespMessage pMsg)
    {
        FellowManager.GetInst().RefreshBookList(pMsg);
    }
    #endregion

    #region【伙伴羁绊相关】
    /// <summary>
    /// The info text is shown before the success check, so it appears for successful and failed
    /// replies alike. On success the travel probability is stored, the main fellow UI is refreshed
    /// if it is open or opened otherwise, and then the travel flags are rebuilt.
    /// </summary>
    private void ProcessParnterTravelPanel(C1850_PartnershipRefreshRespMessage msg)
    {
        AlertHelper.Text(msg.info);
        if (msg.success != 1)
        {
            return;
        }
        FellowManager.GetInst().mAbility = msg.addProbability;
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.TRAVEL_REFRESH, msg);
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_MAIN, msg);
        }
        // Clears every partner's travel state first, so only partners named in this reply end up
        // flagged. For example, a slot whose task uses partners 3 and 7 sets travel on exactly
        // those two.
        FellowManager.GetInst().ResetTravelState();
        for (int i = 0; i < msg.slotList.Count; i++)
        {
            // A slot whose usePartner is null or empty is skipped. An ID that FellowManager does
            // not know returns null and is skipped as well.
            if (msg.slotList[i].task.usePartner == null || msg.slotList[i].task.usePartner.Count <= 0) continue;
            List<int> list = msg.slotList[i].task.usePartner;
            for (int j = 0; j < list.Count; j++)
            {
                PartnerBaseItem item = FellowManager.GetInst().GetFellow(list[j]);
                if (item == null) continue;
                item.travel = true;
            }
        }
    }

    /// <summary>
    /// Shows the text, and on success 1 passes the reply to the module as TRAVEL_STATE. Nothing is
    /// stored in FellowManager.
    /// </summary>
    private void ProcessParnterTravel(C1852_PartnershipTaskRespMessage msg)
    {
        AlertHelper.Text(msg.info);
        if (msg.success != 1)
        {
            return;
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.TRAVEL_STATE, msg);
    }

    /// <summary>
    /// Opens the tribe UI with the reply, without checking any field.
    /// </summary>
    private void ProcessParnterTribePanel(C1860_PartnerTribePanelRespMessage msg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_TRIBE, msg);
    }

    /// <summary>
    /// This reply carries its outcome in status rather than result. The text is shown either way,
    /// and only status 1 reaches the module.
    /// </summary>
    private void ProcessParnterTribeAward(C1861_PartnerTribeBoxRespMessage msg)
    {
        AlertHelper.Text(msg.info);
        if (msg.status != 1)
        {
            return;
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.TRIBE_AWARD_SUCCESS, msg);
    }

    /// <summary>
    /// Every prestige gain shows one line: the tribe name followed by language string 1079
    /// formatted with prestigeValue. Only a gain that also levels up goes further.
    /// </summary>
    private void ProcessParnterTribePrestigeAdd(C1862_PartnerTribePrestigeAddNotifyMessage msg)
    {
        AlertHelper.Text(CommonTools.GetFellowTribeName(msg.tribeId) + string.Format(ManualLangCommon.GetString(1079), msg.prestigeValue));
        if (msg.isLevelUp==false)
        {
            return;
        }
        //【羁绊】若UI开着的时候收到该协议，就记下来，在UI关了时候再显示对话框
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_NPC_GIFT) ||
            SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineFellow.MODULE_ID, XBModuleDefine.DefineFellow.UI_NPC_DIALOG))
        {
            // The held message sits in a single field, so a second level-up that arrives while
            // either UI is still open overwrites the first one.
            FellowManager.GetInst().mMsg1862 = msg;
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, XBModuleDefine.DefineRoleHead.SPECIAL_UI_ADD, msg);
        }
    }
    #endregion

    #region【法宝相关】
    /// <summary>
    /// Hands the full item list to AnQiManager without any check.
    /// </summary>
    private void ProcessAnQiList(C0820_AnqiDataRespMessage pMsg)
    {
        AnQiManager.GetInst().RefreshAnQiList(pMsg);
    }

    /// <summary>
    /// Anqi replies use the bool success and failureInfo instead of a numeric result. A failure
    /// only shows the text, and a success only updates AnQiManager.
    /// </summary>
    private void ProcessAnQiUpgrade(C0821_AnqiUpgradeRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failureInfo);
        }
        else
        {
            AnQiManager.GetInst().RefreshAnqiUpgrade(pMsg);
        }
    }

    /// <summary>
    /// Same success and failureInfo pattern as the upgrade handler, applied to the break reply.
    /// </summary>
    private void ProcessAnQiBreak(C0822_AnqiBreakRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failureInfo);
        }
        else
        {
            AnQiManager.GetInst().RefreshAnqiBreak(pMsg);
        }
    }

    /// <summary>
    /// Pushed data with no result field, forwarded straight to AnQiManager.
    /// </summary>
    private void ProcessAnQiDataNotif(C0823_AnqiDataNotifyMessage pMsg)
    {
        AnQiManager.GetInst().RefreshAnqiDataNotify(pMsg);
    }

    private void ProcessAnQiMenu(C0824_AnqiMenuRespMessage pMsg)
    {
        // The count is taken before RefreshBookMenu runs, so the UI opens before the book menu
        // data is updated. With one or more anqi, nothing is opened here.
        if (AnQiManager.GetInst().mAnQiList.Count == 0)
        {
            //没有法宝 开启UI为合成
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAnQi.MODULE_ID, 0, "2");
        }
        AnQiManager.GetInst().RefreshBookMenu(pMsg);
    }

    /// <summary>
    /// The make data is stored first, then UI 4 of the anqi module opens with the same message.
    /// </summary>
    private void ProcessAnQiMenuMak(C0825_AnqiMenuMakePanelRespMessage pMsg)
    {
        AnQiManager.GetInst().RefreshMenuMake(pMsg);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAnQi.MODULE_ID, 4, pMsg);
    }

    /// <summary>
    /// A successful make goes to RefAnqiMakeWin in AnQiManager. A failure only shows failureInfo.
    /// </summary>
    private void ProcessAnQiMake(C0826_AnqiMakeRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failureInfo);
        }
        else
        {
            AnQiManager.GetInst().RefAnqiMakeWin(pMsg);
        }
    }

    /// <summary>
    /// A successful cast goes to RefreshCastReq in AnQiManager. A failure only shows failureInfo.
    /// </summary>
    private void ProcessAnQiCast(C0827_AnqiCastRespMessage pMsg)
    {
        if (!pMsg.success)
        {
            AlertHelper.Text(pMsg.failureInfo);
        }
        else
        {
            AnQiManager.GetInst().RefreshCastReq(pMsg);         
        }
    }

    /// <summary>
    /// The wear data is stored before anqi UI 3 opens with the same reply.
    /// </summary>
    private void ProcessAnQiWearPanel(C0828_AnqiWearPanelRespMessage pMsg)
    {
        AnQiManager.GetInst().RefreshWearanel(pMsg);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAnQi.MODULE_ID, 3, pMsg);

    }

    /// <summary>
    /// Forwards the menu type reply to RefreshWear in AnQiManager without any check.
    /// </summary>
    private void ProcessAnQiMenuType(C0830_AnqiMenuTypeRespMessage pMsg)
    {
        AnQiManager.GetInst().RefreshWear(pMsg);
    }
    /// <summary>
    /// Unlike the other anqi replies, this one uses result and info. The text is shown before the
    /// check, and only result 1 updates AnQiManager.
    /// </summary>
    private void ProcessAnqiMosaic(C0831_AnqiMosaicAccRespMessage pMsg)
    {
        AlertHelper.Text(pMsg.info);
        if (pMsg.result != 1) return;
        AnQiManager.GetInst().RefreshAnQiMosaic(pMsg);

    }

    /// <summary>
    /// Same as the mosaic reply: the text is always shown, and only result 1 reaches
    /// RefreshAnQiExcise.
    /// </summary>
    private void ProcessAnQiExcise(C0832_AnqiExciseAccRespMessage pMsg)
    {
        AlertHelper.Text(pMsg.info);
        if (pMsg.result != 1) return;
        AnQiManager.GetInst().RefreshAnQiExcise(pMsg);
    }

    /// <summary>
    /// Opens anqi UI 6 with the collection reply.
    /// </summary>
    private void ProcessAnQiHandBook(C0838_AnqiCollectPanelRespMessage pMsg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAnQi.MODULE_ID, 6, pMsg);
    }

    /// <summary>
    /// Opens anqi UI 7 with the attribute help reply.
    /// </summary>
    private void ProcessAnQiATTR(C0839_AnqiHelpAttrPanelRespMessage pMsg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineAnQi.MODULE_ID, 7, pMsg);
    }

    #endregion

    #region【法宝技能的处理】
    private void ProcessSkillNewNotifyMessage(ProtoSkill.C0632_SkillNewNotifyMessage notify)
    {
        Debug.Log("skill new notify ---" + notify.name + "  index  " + notify.index + "  guide  " + notify.guide);
        SkillUnLockDataBase data = new SkillUnLockDataBase();
        data.mSkillDetail = notify.detail;
        data.mSkillIconID = notify.iconId;
        data.mSkillName = notify.name;
        data.mSkillType = notify.type;
        data.mSkillIndex = notify.index;
        // The skill is marked learned in the skill list of its type before either UI path below
        // runs. The new index is then recorded for the guide code to read.
        RoleCharacter.GetInstance().RolePlayer.SetSkilLearned(notify.type, notify.skillId);

        GetNewSkillManager.GetInstance().NewSKillIndex = notify.index;
        // In guide mode the joystick plays the unlock at once with a parameter of the form
        // "index_0"; for example, index 3 sends "3_0".
        if (notify.guide)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.OP_SKillUnlock, string.Format("{0}_{1}", notify.index, 0));
        }
        else
        {
            // Outside guide mode, only a skill found in the normal skill list is updated. A
            // skillId found only in other lists changes nothing on screen.
            XBSkillInfo skill = RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.NormalSkill).GetSkill(notify.skillId);
            if (null != skill)
            {
                IconUpdateItem itemIcon = new IconUpdateItem();
                itemIcon.index = notify.index;
                itemIcon.content = skill;
                skill.unlearned = false; //取消未学习状态
                SteinModuleManager.GetInstance()
                    .CallModule(CustomModuleCommand.Create(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.OP_UPDATE_ONE_BUTTON_ICON, itemIcon));
                // Because && short-circuits, ShowSKillKillGuide runs only in the StartGameInst
                // scene and only for a skill whose cdTime is above 0. If it returns true, the
                // unlock animation is skipped.
                if (SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst &&
                    skill.cdTime > 0 && !PlayerGuideManager.GetInstance().ShowSKillKillGuide(notify.index))
                {
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.OP_SKillUnlock, string.Format("{0}_{1}", notify.index, 0));
                }
            }
        }
    }

    /// <summary>
    /// 删除技能
    /// </summary>
    /// <param name="pMsg"></param>
    private void ProcessSkillDeleteMessage(ProtoAnqi.C0833_AnqiSkillDelNotifyMessage pMsg)
    {
        // The effect is removed first because it is fetched from the list by skillId, and
        // RemoveSkill then drops that entry. Joystick command 17 is sent even when the skill was
        // not in the list.
        if (RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.Contains(pMsg.skillId))
        {
            RoleCharacter.GetInstance().RemoveEquipSkillEffect(RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.GetSkill(pMsg.skillId));
            RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.RemoveSkill(pMsg.skillId);
        }

        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, 17, null);
    }

    /// <summary>
    /// A skill already in the list with the same ID is removed before the new XBSkillInfo is added,
    /// so the list keeps at most one entry per skillId. The effect is then added for the new entry.
    /// </summary>
    private void ProcessSkillAddMessage(ProtoAnqi.C0834_AnqiSkillAddNotifyMessage pMsg)
    {
        XBSkillInfo skillinfo = new XBSkillInfo(pMsg.roleSkillItem);
        if (RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.Contains(pMsg.roleSkillItem.skillId))
        {
            RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.RemoveSkill(pMsg.roleSkillItem.skillId);
        }
        RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.AddSkill(skillinfo);
        RoleCharacter.GetInstance().AddEquipSkillEffect(skillinfo);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, 17, null);

        // In the StartGameInst scene the new skill's index is also recorded, and the kill guide is
        // shown for it.
        if (SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst)
        {
            GetNewSkillManager.GetInstance().NewSKillIndex = skillinfo.index;
            PlayerGuideManager.GetInstance().ShowSKillKillGuide(skillinfo.index);
        }
    }

    private void ProcessSkillAddListMessage(C0835_AnqiSkillListAddNotifyMessage pMsg)
    {
        // The list is emptied before the loop. The Contains check below therefore only catches IDs
        // repeated inside this message; if two items share skillId 9, the second replaces the
        // first.
        RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.Clear();
        for (int i = 0; i < pMsg.roleSkillItem.Count; i++)
        {
            XBSkillInfo skillinfo = new XBSkillInfo(pMsg.roleSkillItem[i]);
            if (RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.Contains(pMsg.roleSkillItem[i].skillId))
            {
                RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.RemoveSkill(pMsg.roleSkillItem[i].skillId);
            }
            RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.AddSkill(skillinfo);
            RoleCharacter.GetInstance().AddEquipSkillEffect(skillinfo);
        }
        
        // Unlike the single add and delete handlers, command 17 is sent only while the joystick
        // main UI is open.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, 17, null);
        }
    }

    /// <summary>
    /// No Clear here: items with a known skillId replace the stored entry and new ones are
    /// appended. No effect is added or removed. Joystick command 17 follows the loop.
    /// </summary>
    private void ProcessSkillUpdateListMessage(C0836_AnqiSkillListUpdNotifyMessage pMsg)
    {
        for (int i = 0; i < pMsg.roleSkillItem.Count; i++)
        {
            XBSkillInfo skillinfo = new XBSkillInfo(pMsg.roleSkillItem[i]);
            if (RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.Contains(pMsg.roleSkillItem[i].skillId))
            {
                RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.RemoveSkill(pMsg.roleSkillItem[i].skillId);
            }
            RoleCharacter.GetInstance().RolePlayer.mEquipSkillList.AddSkill(skillinfo);
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, 17, null);
    }

    #endregion

    #region【聊天相关】
    /// <summary>
    /// 接收到语音返回参数
    /// </summary>
    /// <param name="notify"></param>
    private void ProcessChatVoiceParameterRespMessage(C1800_ChatVoiceParameterRespMessage notify)
    {
       
    }
    /// <summary>
    /// 聊天發送結果
    /// </summary>
    /// <param name="notify"></param>
    private void ProcessChatSendRespMessage(C1801_ChatSendRespMessage notify)
    {
        // On success the same info text goes to chat module command 23 and role head command 15.
        // On failure it is shown as an alert.
        if (notify.success)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 23,notify.info);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 15, notify.info);
            
        }
        else
        {
            AlertHelper.Text(notify.info);
        }

    }
    /// <summary>
    /// 接收到服務器聊天消息
    /// </summary>
    /// <param name="notify"></param>
    private void ChatRouteNotifyMessage(ProtoChat.C1802_ChatRouteNotifyMessage notify)
    {
        // A message without a sender is dropped without being stored.
        if (notify == null || notify.sender == null) return;
        //【头衔系统】因为头衔系统的数据增加了头衔的ID，为了兼容两个版本聊天-1玩家ID数据，
        //就修改一下这一个聊天消息的类型了，以前的软件没有做这个优化处理，会统一认为种类为本地聊天的，所以会像普通角色发出红色文本
        //从而把两种数据搞混，就会修改一下
        if (notify.sender.roleId == -1 && notify.channelType == (int)ChatMessageManager.ChannelType.AREA)
        {
            // Worked example: a sender with roleId -1 on the AREA channel is stored as SYSTEM. A
            // real player on AREA, or roleId -1 on any other channel, passes unchanged. The
            // message object is changed in place.
            notify.channelType = (int)ChatMessageManager.ChannelType.SYSTEM;
        }
        
        ChatMessageManager.GetInstance().AddMessage(notify);
    }
    /// <summary>
    /// 离线聊天记录
    /// </summary>
    /// <param name="notify"></param>
    private void ProcessFecthChatOffLineMsg(ProtoChat.C1804_ChatFetchOfflineRespMessage notify)
    {
        // Hands the fetched offline records to ChatMessageManager without a check.
        ChatMessageManager.GetInstance().AddOffLineMessage(notify);
    }

    /// <summary>
    /// 是否有离线聊天消息
    /// </summary>
    /// <param name="notify"></param>
    private void ProcessChatOffLineNotify(ProtoChat.C1805_ChatHaveOfflineNotifyMessage notify)
    {
        // Fetches nothing itself. It sets mNeedOffLineMsg and switches red point 96 on.
        ChatMessageManager.GetInstance().mNeedOffLineMsg = true;
        RedPointSystem.GetInstance().OnRedPointNomrmalChange(96, true);
    }
    /// <summary>
    /// 喇叭信息
    /// </summary>
    /// <param name="notify"></param>
    private void ProcessChatTrumpetRespMessage(ProtoChat.C1806_ChatConfigRespMessage notify)
    {
        // The config reply is kept in mMsg1806 and also opens chat UI 8.
        ChatMessageManager.GetInstance().mMsg1806 = notify;
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineChatSystem.MODULE_ID,8,notify);
    }

    public void PrcessChatRemovePlayer(C1815_ChatClearNotifyMessage pMsg)
    {        
        // Public, unlike the other handlers. The manager drops the messages named by the clear
        // notification.
        ChatMessageManager.GetInstance().RemovePlayeMessage(pMsg);     
    }

    /// <summary>
    /// 聊天室进入返回
    /// </summary>
    /// <param name="notify"></param>
    private void ProcessChatRoomEnterRespMessage(C1810_ChatRoomEnterRespMessage notify)
    {
        // Only result 1 counts as success here. In that case the reply is kept in mMsg1810 before
        // chat module command 30 runs.
        if (notify.result != 1)
        {
            AlertHelper.Text(notify.info);
        }
        else
        {
            ChatMessageManager.GetInstance().mMsg1810 = notify;
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 30, notify);
        }
    }

    /// <summary>
    /// 离开聊天室返回
    /// </summary>
    /// <param name="notify"></param>
    private void ProcessChatRoomExitRespMessage(C1811_ChatRoomExitRespMessage notify)
    {
        // This check differs from room entry: only result 0 is a failure. A result of 2, for
        // example, is treated as a successful exit.
        if (notify.result == 0)
        {
            AlertHelper.Text(notify.info);
        }
        else
        {
            //退出主播房间
            if (ChatMessageManager.GetInstance().mMsg1812 != null)
                ChatMessageManager.GetInstance().mMsg1812.anchors.Clear();
            // The anchors list of the stored anchor reply was emptied just above, when that reply
            // exists. After that, chat command 32 receives the exit reply.
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 32, notify);
        }
    }

    /// <summary>
    /// 主播反馈信息
    /// </summary>
    /// <param name="notify"></param>
    private void ProcessChatRoomAnchorRespMessage(C1812_ChatRoomAnchorRespMessage notify)
    {
        // This stored reply is the one whose anchors list ProcessChatRoomExitRespMessage empties.
        ChatMessageManager.GetInstance().mMsg1812 = notify;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 31, notify);
    }

    /// <summary>
    /// 主播加入反馈
    /// </summary>
    /// <param name="notify"></param>
    private void ProcessChatRoomAnchorJoinRespMessage(C1813_ChatRoomAnchorJoinNotifyMessage notify)
    {
        // The join notice is only forwarded to chat command 36; nothing is stored.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineChatSystem.MODULE_ID, 36, notify);
    }
    #endregion
    #region【技能信息的处理】
    private void ProcessSkillPanelDataMessage(ProtoSkill.C0630_SkillPanelRespMessage notify)
    {
        // A reply with no skill items does nothing at all: no data is set and no UI opens.
        if (notify.skillItem.Count > 0)
        {
            GeniusManager.GetInstance().InitSkill(notify.skillItem);
            // notOpenUi lets the server refresh the data without showing the panel. Otherwise UI 1
            // of the skill unlock module opens with the reply's type.
            if (!notify.notOpenUi)
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSkillUnLock.MODULE_ID, 1, notify.type);
            }
        }
    }

    private void ProcessSkillUpgradeDataMessage(ProtoSkill.C0631_SkillUpgradeRespMessage notify)
    {
        // GeniusManager is updated first. Only a reply whose currLevel is 0 touches the joystick:
        // it marks the normal skill unlearned again.
        GeniusManager.GetInstance().UpgradeSkill(notify);
        if (notify.currLevel == 0)
        {
            XBSkillInfo skillinfo = RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.NormalSkill).GetSkill(notify.skillId);
            if(skillinfo!=null)
            {
                skillinfo.unlearned = true;
                // Group skills keep their button as it is. Any other skill gets its single button
                // icon redrawn with the unlearned info.
                if (!RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.NormalSkill).IsGroupSkill(skillinfo.index))
                {
                    IconUpdateItem cellitem = new IconUpdateItem();
                    cellitem.index = skillinfo.index;
                    cellitem.content = skillinfo;
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineVirtualJoystick.MODULE_ID, XBModuleDefine.DefineVirtualJoystick.OP_UPDATE_ONE_BUTTON_ICON, cellitem);
                }
            }
            
        }
    }

    /// <summary>
    /// Here result 1 is success; otherwise resultInfo is shown, not info.
    /// </summary>
    private void ProcessSkillReset(ProtoSkill.C0633_SkillResetRespMessage pMsg)
    {
        if (pMsg.result == 1)
        {
            GeniusManager.GetInstance().Reset(pMsg);
        }
        else
        {
            AlertHelper.Text(pMsg.resultInfo);
        }
    }

    /// <summary>
    /// 操作方式修改的回馈
    /// </summary>
    /// <param name="pMsg"></param>
    private void ProcessSkillOperType(ProtoSkill.C0634_SkillOperRespMessage pMsg)
    {
        // On success only the operation type is stored through SetShowType. A failure shows
        // resultInfo.
        if (pMsg.result == 1)
        {
            GeniusManager.GetInstance().SetShowType(pMsg.operType);
        }
        else
        {
            AlertHelper.Text(pMsg.resultInfo);
        }
    }

    private void ProcessSkillChangeIndex(ProtoSkill.C0635_SkillChangeIndexRespMessage pMsg)
    {
        // On success the new skill index list goes to GeniusManager. A failure shows resultInfo.
        if (pMsg.result == 1)
        {
            GeniusManager.GetInstance().SetSkillIndex(pMsg.skillIndexItems);
        }
        else
        {
            AlertHelper.Text(pMsg.resultInfo);
        }
    }
    #endregion
    /// <summary>
    /// 技能特效替换
    /// </summary>
    /// <param name="pMsg"></param>
    private void ProcessSkillEffectChange(ProtoSkill.C1120_RoleSkillChangeNotifyMessage pMsg)
    {
        // Each changed skill is looked up first in the normal list and then in the transform list.
        // A skillId found in neither is skipped.
        for (int i = 0; i < pMsg.effectItem.Count; i++)
        {
            ProtoSkill.SkillEffectChangeItem item = pMsg.effectItem[i];
            XBSkillInfo info = RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.NormalSkill).GetSkill(item.skillId);
            if (info == null)
            {
                info = RoleCharacter.GetInstance().RolePlayer.GetSkillList(GameRolePlayer.SkillListType.TransformSkill).GetSkill(item.skillId);
            }
            if (info != null)
            {
                // The setting is read when the message arrives. Changing RoleLowEffect later does
                // not touch the strings already written here.
                if (SettingsData.GetInstance().RoleLowEffect)
                {
                    info.attackFx = (EffectView.GetInstance().GetReplaceEffectViewID(item.effectId2.ToString()));
                    info.bulletFxRes = (EffectView.GetInstance().GetReplaceEffectViewID(item.bulletFx.ToString()));
                    info.effectResName = (EffectView.GetInstance().GetReplaceEffectViewID(item.effectId.ToString()));
                    info.skillAreaFxRes = (EffectView.GetInstance().GetReplaceEffectViewID(item.skillAreaFxRes.ToString()));
                    info.beHitFxRes = (EffectView.GetInstance().GetReplaceEffectViewID(item.hitedEffectId.ToString()));
                }
                else
                {
                    // Without low effects the numeric IDs are stored as decimal strings. For
                    // example, an effectId of 2001 becomes "2001". Note the field pairing:
                    // effectId2 feeds attackFx, effectId feeds effectResName, and hitedEffectId
                    // feeds beHitFxRes.
                    info.beHitFxRes = (item.hitedEffectId.ToString());
                    info.effectResName = (item.effectId.ToString());
                    info.bulletFxRes = (item.bulletFx.ToString());
                    info.attackFx = (item.effectId2.ToString());
                    info.skillAreaFxRes = (item.skillAreaFxRes.ToString());
                }
            }
        }
    }

    /// <summary>
    /// 功能数据
    /// </summary>
    /// <param name="notify"></param>
    private void ProcessFunctionList(ProtoActivity.C0496_GameFunctionListNotifyMessage notify)
    {
        // The whole message is kept as DefaultFunctionData. The function data is cleared and each
        // item is then stored again under its functionId.
        FunctionDataManager.GetInstance().DefaultFunctionData = notify;
        FunctionDataManager.GetInstance().ClearData();
        for (int i = 0; i < notify.gameFunctionDataItemList.Count; i++)
        {
            FunctionDataManager.GetInstance().SetFunAllList(notify.gameFunctionDataItemList[i].functionId, notify.gameFunctionDataItemList[i]);
        }

        // After the function data is rebuilt, the goods and token listeners are refreshed.
        GetGoods.GetInstance().OnGoodsAndTockenUpdateInvoke();
    }
    #region 【生活技能】

    private void ProcessLifeSkillData(C0970_LifeRoleDataNotifyMessage notify)
    {
        // Stores the role's gather levels without touching the UI.
        LifeSkillManager.GetInst().SetGatherLevel(notify.roleDateItem);
    }
    private void ProcessLifeSkillGather(C0971_LifeMineInfoRespMessage resp)
    {
        // Reads exactly two entries from mineLeftItems. A reply with fewer throws here; the
        // exception is logged by OnMessageReceived and the notification stays unmarked.
        LifeSkillManager.GetInst().SetGatherData(resp.mineLeftItems[0]);
        LifeSkillManager.GetInst().SetGatherData(resp.mineLeftItems[1]);
        // When life skill UI 0 is closed it opens here. If ext is 0 the type is passed as is;
        // otherwise type 1 becomes 10 and any other type becomes 11.
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineLifeSkill.MODULE_ID, 0))
        {
            if (resp.ext == 0)
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLifeSkill.MODULE_ID, 0, resp.type);
            }
            else
            {
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLifeSkill.MODULE_ID, 0, resp.type == 1 ? 10 : 11);
            }
        }
        else
        {
            // When the UI is already open, module command 10 receives the gather data for this
            // type.
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLifeSkill.MODULE_ID, 10, LifeSkillManager.GetInst().GetGather(resp.type));
        }
    }
    private void ProcessPlayGatherAction(C0978_LifeMineNotifyMessage notify)
    {
        // Drives another player's model. A roleId that has no valid Player actor is ignored.
        ASteinCharacterBase cb = XBCharacterManager.GetInstance().GetValidActor(XBActorType.Player, notify.roleId.ToString());
        if (cb == null)
        {
            return;
        }
        // A negative type stops the gather animation; 0 or higher starts it. For example, type -1
        // stops it and type 2 starts it.
        if (notify.type < 0)
        { cb.AnimCollect(false); }
        else
        { cb.AnimCollect(true); }
    }
    private void ProcessLifeSkillAutoGather(ProtoLife.C0979_LifeMineAutoOpenNotifyMessage msg)
    {
        RoleCharacter.GetInstance().mIsLifeSkillAutoGather = msg.open;
    }
    private void ProcessLifeGatherInfo(C0972_LifeMineReadyRespMessage resp)
    {
        // The text is shown before the check. Result 0 ends here.
        AlertHelper.Text(resp.errInfo);
        if (resp.result == 0)
        {
            return;
        }
        // The target is looked up as a Gather-type character whose ID is resp.roleId. When it is
        // not found, nothing opens.
        ASteinCharacterBase cb = SteinCharacterManager.GetInstance().FindCharacter((int)XBActorType.Gather, resp.roleId);
        if (cb == null)
        {
            return;
        }
        // The progress bar opens only when the player is within 2 units plus the gather target's
        // radius. A player farther away gets nothing beyond the text.
        if (CommonTools.IsArrive(cb.GetTransform.position, RoleCharacter.GetInstance().GetTransform.position,
            2f, (cb.CharacterModel as XBActor).Radius))
        {
            // The session carries the reply, the LifeSkillGather flag and the target's spriteType
            // to the quest progress UI.
            NavSession nav = new NavSession();
            nav.param = resp;
            nav.flag = NavSession.NavFlag.LifeSkillGather;
            nav.param2 = (cb.CharacterModel as XBGather).spriteType;
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress, nav);
        }

	}
    private void ProcessLifeSkillGatherLevelupResp(ProtoLife.C0974_LifeMineLevelUpgradeRespMessage resp)
    {
        AlertHelper.Text(resp.errInfo);
        if (resp.result == 0)
        {
            return;
        }
        // On success the level data is updated and life skill module command 13 receives the level
        // item.
        bool ret= LifeSkillManager.GetInst().UpdateGatherLevelup(resp.levelItem);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLifeSkill.MODULE_ID, 13, resp.levelItem);
        // Only mine types below 3 (0, 1 and 2) also refresh battle power through leading role
        // command 11. A mineType of 3 or more skips it.
        if (resp.levelItem.mineType < 3)
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLeadingRole.MODULE_ID, 11, (int)RoleInfoType.BattlePowerRefresh2);
        }
    }
    /// <summary>
    /// The make data is stored first. Then UI 0 opens with the type, or command 11 of the open UI
    /// receives the reply.
    /// </summary>
    private void ProcessLifeSkillMake(C0976_LifeMakeInfoRespMessage resp)
    {
        LifeSkillManager.GetInst().SetMakeData(resp);
        if (!SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineLifeSkill.MODULE_ID, 0))
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineLifeSkill.MODULE_ID, 0, resp.type);
        }
        else
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLifeSkill.MODULE_ID, 11, resp);
        }
    }
    /// <summary>
    /// The text is shown before the check. On success the make level is updated before module
    /// command 12 receives the reply.
    /// </summary>
    private void ProcessLifeMakingThingResp(C0977_LifeMakeRespMessage resp)
    {
        AlertHelper.Text(resp.errInfo);
        if (resp.result == 0)
        {
            return;
        }
        LifeSkillManager.GetInst().UpdateMakeLevelup(resp.levelItem);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineLifeSkill.MODULE_ID, 12, resp);

    }
    private void ProcessLifeGatherResultResp(C0973_LifeMineRespMessage resp)
    {
        // Only failure has work: the progress UI closes and resp.roleId is recorded in
        // SoulManager's gather-fail list. A successful result just shows the text.
        AlertHelper.Text(resp.errInfo);
        if (resp.result == 0)
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineQuest.MODULE_ID, XBModuleDefine.DefineQuest.QUEST_Gather_Progress);
            SoulManager.GetInstance().AddGatherFailID(resp.roleId);//采集失败了
            return;
        }
    }
    #endregion

    #region【元神相关】
    /// <summary>
    /// Passes the shape-shifting notification to SoulManager.Init.
    /// </summary>
    private void ProcessSoulNotify(C2910_ShapeShiftingNotifyMessage pMsg)
    {
        SoulManager.GetInstance().Init(pMsg);
    }

    /// <summary>
    /// This handler and the next two share one shape: the text is shown first, then only result 1
    /// reaches SoulManager.
    /// </summary>
    private void ProcessSoulLevel(C2911_ShapeShiftingUpgradeRespMessage pMsg)
    {
        AlertHelper.Text(pMsg.info);
        if (pMsg.result != 1) return;
        SoulManager.GetInstance().UpdateLevelup(pMsg);
    }
    private void ProcessSoulQuality(C2912_ShapeShiftingQualityRespMessage pMsg)
    {
        AlertHelper.Text(pMsg.info);
        if (pMsg.result != 1) return;
        SoulManager.GetInstance().UpdateQuality(pMsg);
    }

    private void ProcessSoulTransform(C2913_ShapeShiftingRespMessage pMsg)
    {
        AlertHelper.Text(pMsg.info);
        if (pMsg.result != 1) return;
        SoulManager.GetInstance().Transform(pMsg);
    }

    /// <summary>
    /// On success the fighting instance is set, points refresh and soul command 11 gets the reply.
    /// In guide mode the shape item is added first, so UpdateFight is called again once that item
    /// is in the manager.
    /// </summary>
    private void ProcessSoulFight(C2916_ShapeShiftingHaunterRespMessage pMsg)
    {
        AlertHelper.Text(pMsg.info);
        if (pMsg.result != 1) return;
        SoulManager.GetInstance().UpdateFight(pMsg.instanceId);
        SoulManager.GetInstance().OnPointRefresh();
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 11, pMsg);
        if (pMsg.guide)
        {
            SoulManager.GetInstance().Add(pMsg.shapeItem);
            SteinGUIManager.GetInstance().CloseUIWhenEnterInstance();
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineActivity.MODULE_ID, 4, pMsg);
            SoulManager.GetInstance().UpdateFight(pMsg.instanceId);
        }

        // In the StartGameInst scene, every successful fight reply marks client guide condition
        // "2" reached.
        if (SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst)
        {
            PlayerGuideManager.GetInstance().SetGuideConditionReached
                    (PlayerGuideManager.GuideType.CustomClient, "2", true);
        }
    }

    private void ProcessSoulLock(C2917_ShapeShiftingLockRespMessage pMsg)
    {
        AlertHelper.Text(pMsg.info);
        if (pMsg.result != 1) return;

        // Locking at level 30 or below also shows string 55030. For example, level 30 sees it,
        // level 31 does not, and unlocking never does.
        if (pMsg.@lock && RoleCharacter.GetInstance().RolePlayer.Level <= 30)
        {
            AlertHelper.Text(ManualLangCommon.GetString(55030));
        }
        SoulManager.GetInstance().UpdateLock(pMsg.instanceId, pMsg.@lock);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 11, pMsg);
    }

    /// <summary>
    /// Each listed instance is removed, then soul command 17 receives the reply.
    /// </summary>
    private void ProcessSoulResolve(C2918_ShapeShiftingResolveRespMessage msg)
    {
        AlertHelper.Text(msg.info);
        if (msg.result != 1) return;
        for (int i = 0; i < msg.instanceIdArr.Count; i++)
        {
            SoulManager.GetInstance().Remove(msg.instanceIdArr[i]);
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 17, msg);

        SoulMainUI ui = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_MAIN) as SoulMainUI;
        // When the main soul UI is open it restarts with 1 if any soul is left, or with 5 if none
        // are.
        int param = SoulManager.GetInstance().GetSoulCount() > 0 ? 1 : 5;
        if (ui != null) ui.OnStart( param);
    }

    private void ProcessSoulActive(C2921_ShapeShiftingActiveNotifyMessage pMsg)
    {
        SoulManager.GetInstance().Add(pMsg.shapeItem);

        // The new shape is always added, but in the StartGameInst scene the activity UI 1 popup is
        // skipped.
        if (SteinSceneManager.GetInstance().sceneType == SceneType.StartGameInst)
        {
            return;
        }
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineActivity.MODULE_ID, 1,pMsg.shapeItem);
    }

    /// <summary>
    /// The text is shown first, and only result 1 opens the resolve preview UI.
    /// </summary>
    private void ProcessSoulResolvePreview(C2923_ShapeShiftingResolveViewRespMessage msg)
    {
        AlertHelper.Text(msg.info);
        if (msg.result != 1) return;
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_RESOLVE, msg);
    }

    /// <summary>
    /// Removes one instance from SoulManager without touching the UI.
    /// </summary>
    private void ProcessSoulDelete(C2926_ShapeShiftingRemoveNotifyMessage msg)
    {
        SoulManager.GetInstance().Remove(msg.instanceId);
    }

    /// <summary>
    /// Passes the transform cooldown notification to SoulManager without touching the UI.
    /// </summary>
    private void ProcessSoulShiftCD(C2928_ShapeShiftingCdNotifyMessage msg)
    {
        SoulManager.GetInstance().RefreshTransformCD(msg);
    }

    private void ProcessUpdateVerve(C2930_ShapeShiftingVerveUpgradeRespMessage msg)
    {
        // Only the ResultFailed value stops here. Any other result is handled as a successful
        // upgrade.
        if (msg.result == (int)EResultType.ResultFailed)
        {
            AlertHelper.Text(msg.info);
            return;
        }
        // Plays audio 210, stores the new verve, and empties the gather-fail list that
        // ProcessLifeGatherResultResp fills.
        UIFuncAudioManager.GetInstance().Play(210);
        SoulManager.GetInstance().RefreshVerve(msg.verveItem);
        SoulManager.GetInstance().ClearGatherFailList();

        // Asks the server again for the shape-shifting panel. The reply comes back as command
        // 2934, which ProcessShapeShifitingPanel handles.
        C2934_ShapeShiftingPanelReqMessage req = new C2934_ShapeShiftingPanelReqMessage();
        var itemMsg = GameServerHelper.GetInstance().GetMessage(2934);
        itemMsg.SetData(req);
        GameServerHelper.GetInstance().SendMessage(itemMsg);

        //刷新变身持续时间
        if (msg.shiftingPersisTimeItems != null && msg.shiftingPersisTimeItems.Count > 0)
        {
            SoulManager.GetInstance().RefreshShapePersistTime(msg.shiftingPersisTimeItems);
        }

        // Persist times are refreshed only when the reply carries a non-empty list. Soul command
        // 29 then receives the new verve level.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 29, msg.verveItem.level);
    }

    /// <summary>
    /// The target is stored first, then soul command 24 receives its targetId.
    /// </summary>
    private void ProcessUpdateVerveTarget(C2931_ShapeShiftingTargetNotifyMessage msg)
    {
        SoulManager.GetInstance().UpdateVerveTarget(msg.targetItem);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 24, msg.targetItem.targetId);
    }

    /// <summary>
    /// The light panel reply is only forwarded to soul command 23.
    /// </summary>
    private void ProcessVerveLightPanel(C2932_ShapeShiftingVerveLightPanelRespMessage msg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 23, msg);
    }

    /// <summary>
    /// Same ResultFailed test as the verve upgrade. Every other result reaches soul command 30.
    /// </summary>
    private void ProcessVerve(C2933_ShapeShiftingVerveLightRespMessage msg)
    {
        if (msg.result == (int)EResultType.ResultFailed)
        {
            AlertHelper.Text(msg.info);
            return;
        }
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 30, msg);
    }

    private void ProcessShapeShifitingPanel(C2934_ShapeShiftingPanelRespMessage msg)
    {
        // A null or empty target list leaves the stored targets unchanged.
        if (msg.targetItem != null && msg.targetItem.Count > 0)
        {
            SoulManager.GetInstance().SetVerveTarget(msg.targetItem);
        }
        // The UI commands 20 and 27 run only while the main soul UI is open. The target data above
        // is stored either way.
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_MAIN))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 20, null);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 27, msg);
        }
    }

    /// <summary>
    /// The preview reply is only forwarded to soul command 26.
    /// </summary>
    private void ProcessRefreshLightProgress(C2935_ShapeShiftingVerveLightPreviewRespMessage msg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 26, msg);
    }

    /// <summary>
    /// Refreshes the book UI through command 28 when it is open; otherwise the book UI opens with
    /// the reply.
    /// </summary>
    private void ProcessSoulFiveBookSelect(C2936_ShapeShiftingFivePanelRespMessage msg)
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_BOOK))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 28, msg);
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_BOOK, msg);
        }
    }

    //技能升级返回
    private void ProcessShapeShiftingSkillUpgrade(C2937_ShapeShiftingSkillUpgradeRespMessage msg)
    {
        // Result 1 is success. Otherwise only the text is shown.
        if (msg.result == 1)
        {
            SoulManager.GetInstance().TransformSkillUpdate(msg);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 31, msg);
            // Skill consumption is updated only when the upgraded instance is the one currently
            // fighting.
            if (msg.instanceId == SoulManager.GetInstance().mFightInstanceID)
            {
                SoulManager.GetInstance().UpdateSkillConsume(msg.shapeSkillItems);
            }
        }
        else
        {
            AlertHelper.Text(msg.info);
        }
    }
    //技能信息返回
    private void ProcessShapeShiftingSkillPanelData(C2938_ShapeShiftingSkillPanelRespMessage msg)
    {
        // The consumption data is stored first, then soul command 32 receives the reply.
        SoulManager.GetInstance().SetSkillConsume(msg);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 32, msg);
    }
    //5本天书信息
    private void ProcessShapeShiftingGroupPanelData(C2939_ShapeShiftingGroupPanelRespMessage msg)
    {
        // Stores the group points, then calls soul command 34 with the reply and command 35 with
        // no payload.
        SoulManager.GetInstance().SetGroupPoints(msg.pointItems);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 34, msg);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 35, null);
    }
    #endregion

    #region【增幅器相关】
    private void ProcessShapeShiftingElixirHelp(C2950_ShapeShiftingElixirHelpRespMessage msg)
    {
        // Builds a help popup with title string 319 and the server's detail text.
        // ProcessTombKingPlayDes builds the same popup.
        HelpData data = new HelpData();
        data.setTitle(ManualLangCommon.GetString(319));
        data.setDes(msg.detail);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, data);
    }

    private void ProcessShapeShiftingElixirPanel(C2951_ShapeShiftingElixirPanelRespMessage msg)
    {
        // The elixir list goes to IntrenCompar, and the open level is stored.
        SoulManager.GetInstance().IntrenCompar(msg.elixirItems);
        // suitdic is emptied and then filled again, keyed by suitId, so it holds only the suits in
        // this reply.
        SoulManager.GetInstance().suitdic.Clear();
        SoulManager.GetInstance().OpenLevl = msg.openLevel;
        for (int i = 0; i < msg.elixirSuitItem.Count; i++)
        {
            SoulManager.GetInstance().suitdic.Add(msg.elixirSuitItem[i].suitId, msg.elixirSuitItem[i]);
        }
    }

    /// <summary>
    /// Result 1 is success. Otherwise only the text is shown.
    /// </summary>
    private void ProcessShapeShiftingElixirActive(C2953_ShapeShiftingElixirActiveRespMessage msg)
    {
        if (msg.result == 1)
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_INTERNAL_ACT);

            // The result of Find is used without a null check, so the activated elixirId is
            // expected to be in elixirDataItems.
            ShapeShiftingElixirItem item = SoulManager.GetInstance().elixirDataItems.Find(
                (o) => { return o.elixirId == msg.elixirId; });
            // A new elixir starts at active 1 and level 1. Mosaic later sets active to 2, and
            // excise sets it back to 1.
            item.active = 1;
            item.level = 1;

            SoulManager.GetInstance().SetUpdatList();
            SoulManager.GetInstance().InternRedStart();
            SoulMainUI ui = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_MAIN) as SoulMainUI;
            if (ui != null)
            {
                ui.RefreshInternalActList(msg.elixirId);
            }
            SoulInternalAct actdata = new SoulInternalAct();
            actdata.elixirName = item.elixirName;
            actdata.quality = item.quality;
            actdata.iconId = item.iconId;
            
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_ACT_TIP, actdata);
        }
        else
        {
            AlertHelper.Text(msg.info);
        }
    }

    private void ProcessShapeShiftingElixirCond(C2954_ShapeShiftingElixirCondNotifyMessage msg)
    {
        SoulManager.GetInstance().InternRed(msg);
    }

    private void ProcessShapeShiftingElixirUpgrade(C2955_ShapeShiftingElixirUpgradeRespMessage msg)
    {
        if (msg.result == 1)
        {
            // The bar effect plays only when the upgrade UI is already open. The battle score goes
            // to soul command 40 either way.
            SoulInternalUpUI ui = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_INTERNAL_UP) as SoulInternalUpUI;
            if (ui != null)
            {
                ui.ShowUpgradeBarEffect();
            }
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 40, msg.battleScore);
            // The stored item is found by the ID inside nextUpgradeItem and receives that next
            // upgrade data and the new level.
            ShapeShiftingElixirItem item = SoulManager.GetInstance().elixirDataItems.Find(
                (o) => { return o.elixirId == msg.nextUpgradeItem.elixirId; });
            
            item.upgradeItem = msg.nextUpgradeItem;
            item.level = msg.level;
            // The battle score is written to the currently selected soul, which soul command 41
            // then receives.
            ShapeShiftingItem nItem = SoulManager.GetInstance().GetSelectSoul();
            nItem.elixirBattleScore = msg.battleScore;
            
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_SOUL_INTERNAL_UP, msg.nextUpgradeItem);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 41, nItem);
            SoulManager.GetInstance().SetUpdatList();
            SoulMainUI uinternal = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_MAIN) as SoulMainUI;
            if (uinternal != null)
            {
                uinternal.RefreshInternalActList(msg.nextUpgradeItem.elixirId);
            }
            
        }
        else
        {
            AlertHelper.Text(msg.info);
        }
    }

    /// <summary>
    /// Result 1 is success. Otherwise only the text is shown.
    /// </summary>
    private void ProcessShapeShiftingElixirUpgradeMosaic(C2956_ShapeShiftingElixirMosaicRespMessage msg)
    {
        if (msg.result == 1)
        {
            ShapeShiftingItem shapeItem = SoulManager.GetInstance().GetSelectSoul();
            ProtoShapeShifting.ElixirDataItem equip = null;
            for (int i = 0; i < shapeItem.elixirDataItems.Count; i++)
            {
                // Only the slot at indexId, and only while it is empty (elixirId 0), takes the
                // elixir. For example, with indexId 2 and slot 2 empty, that slot gets
                // msg.elixirId. An occupied or out-of-range index leaves the soul unchanged.
                if (shapeItem.elixirDataItems[i].elixirId == 0 && i == msg.indexId)
                {
                    equip = shapeItem.elixirDataItems[i];
                   
                    if (equip != null && shapeItem != null)
                    {
                        equip.elixirId = msg.elixirId;
                        shapeItem.shapeCdTime = msg.shapeCdTime;
                        shapeItem.shapePersistTime = msg.shapePersistTime;
                        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 41, shapeItem);
                    }
                    shapeItem.elixirBattleScore = msg.battleScore;
                    SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 40, msg.battleScore);
                    ShapeShiftingElixirItem item = SoulManager.GetInstance().
                        elixirDataItems.Find(
                            (o) => { return o.elixirId == msg.elixirId; });
                    if (item != null)
                    {
                        // Active 2 marks the elixir as placed in a slot. The loop breaks right
                        // after this slot is handled.
                        item.active = 2;
                    }
                    SoulManager.GetInstance().SetUpdatList();
                    SoulMainUI uinternal = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_MAIN) as SoulMainUI;

                    if (uinternal != null)
                    {
                        uinternal.RefreshInternalActList(msg.elixirId);
                        uinternal.IsAct(msg.elixirId);
                    }
                    break;
                }
            }
        }
        else
        {
            AlertHelper.Text(msg.info);
        }

    }

    private void ProcessShapeShiftingElixirExcise(C2957_ShapeShiftingElixirExciseRespMessage msg)
    {
        if (msg.result == 1)
        {
            // The owning soul is found through elixirdic by the elixir's ID, and its slot at
            // indexId must currently hold that elixir.
            ShapeShiftingItem SItem = SoulManager.GetInstance().GetSoul(SoulManager.GetInstance().elixirdic[msg.elixirId].instanceId);
            ProtoShapeShifting.ElixirDataItem equip = null;
            for (int i = 0; i < SItem.elixirDataItems.Count; i++)
            {
                if (SItem.elixirDataItems[i].elixirId == msg.elixirId)
                {
                    if (i == msg.indexId && SoulManager.GetInstance().elixirdic.ContainsKey(msg.elixirId))
                    {
                        equip = SItem.elixirDataItems[i];
                  
                        if (equip != null && SItem != null && SoulManager.GetInstance().
                            elixirdic[msg.elixirId].instanceId == SItem.instanceId)
                        {
                            // The slot is emptied by setting its ID to 0, and the soul takes the
                            // cooldown and persist times from the reply.
                            equip.elixirId = 0;
                            SItem.shapeCdTime = msg.shapeCdTime;
                            SItem.shapePersistTime = msg.shapePersistTime;
                            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 41, SItem);
                        }
                        SItem.elixirBattleScore = msg.battleScore;
                        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineSoul.MODULE_ID, 40, msg.battleScore);
                        ShapeShiftingElixirItem item = SoulManager.GetInstance().
                            elixirDataItems.Find(
                                (o) => { return o.elixirId == msg.elixirId; });
                        // Removing the elixir sets it back to active 1, the value it had right
                        // after activation.
                        if (item != null)
                            item.active = 1;

                        SoulManager.GetInstance().SetUpdatList();
                        SoulMainUI uinternal = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_MAIN) as SoulMainUI;
                        if (uinternal != null)
                        {
                            uinternal.RefreshInternalActList(msg.elixirId);
                            uinternal.IsAct(-1);
                        }

                        // Returns after the first matching slot, so the code below runs only when
                        // none matched.
                        return;
                    }
                }
            }

            // Second search over the same soul. A matching slot at indexId is emptied and the
            // elixir set back to active 1, without the battle score update or the module 40 and 41
            // calls of the first path.
            if (SoulManager.GetInstance().elixirdic.ContainsKey(msg.elixirId))
            {
                ShapeShiftingItem SItem2 = SoulManager.GetInstance().GetSoul(SoulManager.GetInstance().elixirdic[msg.elixirId].instanceId);
                for (int j = 0; j < SItem2.elixirDataItems.Count; j++)
                {
                    if (SItem2.elixirDataItems[j].elixirId == msg.elixirId)
                    {
                        if (j == msg.indexId)
                        {
                            if (SItem2.elixirDataItems[j] != null && SItem != null && SoulManager.GetInstance().
                                elixirdic[msg.elixirId].instanceId == SItem2.instanceId)
                            {
                                SItem2.elixirDataItems[j].elixirId = 0;
                                SItem2.shapeCdTime = msg.shapeCdTime;
                                SItem2.shapePersistTime = msg.shapePersistTime;
                            }
                            ShapeShiftingElixirItem item = SoulManager.GetInstance().
                                elixirDataItems.Find(
                                    (o) => { return o.elixirId == msg.elixirId; });
                            if (item != null)
                                item.active = 1;

                            SoulManager.GetInstance().SetUpdatList();
                            SoulMainUI uinternal = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_MAIN) as SoulMainUI;
                            if (uinternal != null)
                            {
                                uinternal.RefreshInternalActList(msg.elixirId);
                                uinternal.IsAct(-1);
                            }
                            return;
                        }

                    }
                }
            }


        }
        else
        {
            AlertHelper.Text(msg.info);
        }
    }

    private void ProcessShapeShiftingElixirReset(C2958_ShapeShiftingElixirResetRespMessage msg)
    {
        if (msg.result == 1)
        {
            // Every stored item whose ID matches is replaced by the reply's item. The lists and
            // the main UI are refreshed once for each replacement.
            for (int i = 0; i < SoulManager.GetInstance().elixirDataItems.Count; i++)
            {
                if (SoulManager.GetInstance().elixirDataItems[i].elixirId == msg.elixirId)
                {
                    SoulManager.GetInstance().elixirDataItems[i] = msg.elixirItem;
                    SoulManager.GetInstance().SetUpdatList();
                    SoulMainUI uinternal = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineSoul.MODULE_ID, XBModuleDefine.DefineSoul.UI_MAIN) as SoulMainUI;
                    if (uinternal != null)
                    {
                        uinternal.RefreshInternalActList(msg.elixirId);
                    }
                }
            }
        }
        else
        {
            AlertHelper.Text(msg.info);
        }
    }

    private void ProcessShapeShiftingElixirChangeNotify(C2959_ShapeShiftingElixirChangeNotifyMessage msg)
    {
        // Each stored item is replaced by any incoming item with the same ID; other stored items
        // stay as they are. Incoming items with no stored match are not added. For example, stored
        // IDs 1 and 2 with incoming 2 and 5 replace only item 2.
        for (int i = 0; i < SoulManager.GetInstance().elixirDataItems.Count; i++)
        {
            foreach(var val in msg.elixirItem)
            {
                if (SoulManager.GetInstance().elixirDataItems[i].elixirId == val.elixirId)
                {
                    SoulManager.GetInstance().elixirDataItems[i] = val;
                }
            }            
        }
        SoulManager.GetInstance().SetUpdatList();
    }
    #endregion

    #region【丹药相关】
    /// <summary>
    /// Stores the elixir pill data without touching the UI.
    /// </summary>
    private void ProcessDanYaoNotify(C0840_ElixirDataNotifyMessage notify)
    {
        DanYaoManager.GetInstance().SetData(notify.elixirDataItem);
    }

    /// <summary>
    /// For elixir pills only result 0 is failure; any other value updates DanYaoManager before
    /// module command 10 runs.
    /// </summary>
    private void ProcessDanYaoUseResp(C0841_ElixirUseGoodsRespMessage resp)
    {
        if (resp.result == 0)
        {
            AlertHelper.Text(resp.info);
        }
        else
        {
            DanYaoManager.GetInstance().UpdateUseResp(resp);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineDanYao.MODULE_ID, 10, null);
        }
    }

    /// <summary>
    /// Same result 0 test. The stage reply's data replaces the stored data before module command 10
    /// runs.
    /// </summary>
    private void ProcessDanYaoStageUp(C0842_ElixirStageRespMessage resp)
    {
        if ( resp.result == 0)
        {
            AlertHelper.Text(resp.info);
        }
        else
        {
            DanYaoManager.GetInstance().SetData(resp.elixirDataItem);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineDanYao.MODULE_ID, 10, null);
        }
    }

    /// <summary>
    /// A non-zero result opens UI 0 of the pill module with no payload.
    /// </summary>
    private void ProcessDanYaoOpen(C0843_ElixirPanelRespMessage resp)
    {
        if ( resp.result == 0)
        {
            AlertHelper.Text(resp.info);
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineDanYao.MODULE_ID, 0, null);
        }
    }


    #endregion

    #region【古墓乱斗】
    /// <summary>
    /// Shows the rules text in the same help popup as ProcessShapeShiftingElixirHelp, titled with
    /// string 319.
    /// </summary>
    private void ProcessTombKingPlayDes(C0282_MeleeDescRespMessage resp)
    {
        HelpData data = new HelpData();
        data.setTitle(ManualLangCommon.GetString(319));
        data.setDes(resp.desc);
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, data);
    }

    /// <summary>
    /// The text is always shown, and only type 1 goes on to refresh the match UI.
    /// </summary>
    private void ProcessTombKingMatch(C0283_MeleeApplyRespMessage resp)
    {
        AlertHelper.Text(resp.info);
        if (resp.type != 1) return;
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTombKing2.MODULE_ID, XBModuleDefine.DefineTombKing2.REFRESH_Match, resp);
        MatchData data = new MatchData();
        data.mType = resp.darkType;
        data.mName = ManualLangCommon.GetString(94032);
        // Role head command 67 receives a MatchData with the darkType and string 94032. Command 68
        // is sent by the cancel, tip, match success and phase result handlers.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 67, data);
    }

    /// <summary>
    /// No result check: the cancel reply always refreshes the match UI and sends role head command
    /// 68.
    /// </summary>
    private void ProcessTombKingCancelMatch(C0284_MeleeApplyCancelRespMessage resp)
    {
        AlertHelper.Text(resp.info);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTombKing2.MODULE_ID, XBModuleDefine.DefineTombKing2.REFRESH_CancelMatch, resp);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 68, null);
    }

    /// <summary>
    /// Opens the TombKing2 UI_TOMBKING view with the rank notification.
    /// </summary>
    private void ProcessTombKingRankNotify(C0285_MeleeRankNotifyMessage notify)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTombKing2.MODULE_ID, XBModuleDefine.DefineTombKing2.UI_TOMBKING, notify);
    }

	/// <summary>
	/// When the reply marks the match as over, auto fight is switched off before the rank UI opens.
	/// </summary>
	private void ProcessTombKingCurRankNotify(C0286_MeleeRankRespMessage resp)
	{
        if (resp.over) { AutoFightManager.GetInst().SetAutoFightState(false, false); }
		SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTombKing2.MODULE_ID, XBModuleDefine.DefineTombKing2.UI_FINGHTRANK, resp);
	}

    /// <summary>
    /// Opens the single-rank reward view with the reply.
    /// </summary>
    private void ProcessTombKingLook(C0281_MeleeRewardPanelRespMessage resp)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTombKing2.MODULE_ID, XBModuleDefine.DefineTombKing2.UI_SINGLERANK, resp);
    }

    /// <summary>
    /// Opens TombKing2 UI 0 with the panel reply.
    /// </summary>
    private void ProcessTombKingPanel(C0280_MeleePanelRespMessage resp)
    {
        SteinModuleManager.GetInstance().OpenUI((XBModuleDefine.DefineTombKing2.MODULE_ID), 0, resp);
    }

    /// <summary>
    /// Opens the tip UI and sends role head command 68, as the cancel handler does.
    /// </summary>
    private void ProcessTombKingTips(C0287_MeleeEnterNotifyMessage resp)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTombKing2.MODULE_ID, XBModuleDefine.DefineTombKing2.UI_Tip, resp);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 68, null);
    }

    #endregion

    #region【方尖碑乱斗】
    /// <summary>
    /// Opens TombKing UI 0 with the panel reply.
    /// </summary>
    private void ProcessTombKingMainPanel(C2100_FourSeasPanelRespMessage msg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTombKing.MODULE_ID, 0, msg);
    }

    /// <summary>
    /// When UI 11 is open, command 13 refreshes it; otherwise UI 11 opens with the reply.
    /// </summary>
    private void ProcessTombKingRankMorePanel(C2101_FourSeasRankMoreRespMessage msg)
    {
        if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineTombKing.MODULE_ID, 11))
        {
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTombKing.MODULE_ID, 13, msg);
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTombKing.MODULE_ID, 11, msg);
        }
    }

    /// <summary>
    /// Opens TombKing UI 5 with the match notice, then sends role head command 68.
    /// </summary>
    private void ProcessTombKingMatchSuccess(C2102_FourSeasMatchNotifyMessage msg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTombKing.MODULE_ID, 5, msg);
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 68, null);
    }

    private void ProcessTombKingResult(C2103_FourSeasPhaseResultNotifyMessage msg)
    {
        // Phase 1 opens UI 12 only when status is 1; other phase 1 statuses open nothing. Every
        // other phase opens UI 8. For example, phase 2 opens UI 8 whatever its status.
        if (msg.phaseId == 1)
        {
            if (msg.status == 1)
            {
                //输了
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTombKing.MODULE_ID, 12, msg);
            }
        }
        else
        {
            //显示通知
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTombKing.MODULE_ID, 8, msg);
        }
        // Whatever the phase, role head command 68 runs, and TombKing UI 6 and the 1v1 history
        // detail are closed.
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineRoleHead.MODULE_ID, 68, null);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTombKing.MODULE_ID, 6);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_HISTORY_DETAIL);
    }

    /// <summary>
    /// Opens TombKing UI 10 with the reward info.
    /// </summary>
    private void ProcessTombKingAwardPanel(C2104_FourSeasRewardInfoRespMessage msg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTombKing.MODULE_ID, 10, msg);
    }

    /// <summary>
    /// Opens TombKing UI 7, then closes the same two views that the phase result closes.
    /// </summary>
    private void ProcessTombKing1V1Result(C2105_FourSeasPre1V1ResultNotifyMessage msg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTombKing.MODULE_ID, 7, msg);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineTombKing.MODULE_ID, 6);
        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.Define1v1.MODULE_ID, XBModuleDefine.Define1v1.UI_HISTORY_DETAIL);
    }

    /// <summary>
    /// Opens TombKing UI 9 with the history ranks.
    /// </summary>
    private void ProcessTombKingHistoryPanel(C2106_FourSeasHistoryRankRespMessage msg)
    {
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineTombKing.MODULE_ID, 9, msg);
    }

    /// <summary>
    /// The score notice is only forwarded to TombKing command 15.
    /// </summary>
    private void ProcessTombKingFinalKill(C2107_FourSeasScoreNotifyMessage msg)
    {
        SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefineTombKing.MODULE_ID, 15, msg);
    }
    #endregion

    #region【家将相关】
    private void ProcessImmortalBasePanel(C1360_ImmortalBaseNotifyMessage notify)
    {
        // This stored message is the one ProcessImmortalActivePanel appends to, so the base notice
        // has to arrive before any activation reply.
        PetsManager.GetInst().notifyMessage = notify;
        PetsManager.GetInst().IntrenCompar();
        // Emptying mNewDic drops every washing result not yet saved.
        PetsManager.GetInst().mNewDic.Clear();
    }

    private void ProcessImmortalActivePanel(C1361_ImmortalActiveRespMessage notify)
    {
        if (notify.result == 0)
        {
            AlertHelper.Text(notify.info);
        }
        else
        {
            // The new item is appended to the stored base message and the list is rebuilt through
            // IntrenCompar before the popup opens.
            PetsManager.GetInst().notifyMessage.items.Add(notify.item);
            PetsManager.GetInst().IntrenCompar();
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineActivity.MODULE_ID, 1, notify);
            // If any immortal is already fighting (state 1), the method ends here and no battle
            // request is sent.
            for (int i = 0; i < PetsManager.GetInst().MImmortaleList.Count; i++)
            {
                //首次激活有出战了的
                if (PetsManager.GetInst().MImmortaleList[i].state == 1)
                {
                    return;
                }
            }

            // Otherwise the new immortal is looked up by instance ID; if it is not in the rebuilt
            // list, nothing is sent.
            var val = PetsManager.GetInst().MImmortaleList.Find((o) => { return o.instanceId == notify.item.instanceId; });
            if (val == null)
            {
                return;
            }
            var baseval = PetsManager.GetInst().GetInternBase(val.id);
            
            // The request is sent only when the base data's battleRoleLevel is at or below the
            // player's level. For example, 20 against level 25 sends it, while 20 against level 15
            // does not. The reply comes back as command 1364.
            if (baseval.battleRoleLevel <= RoleCharacter.GetInstance().RolePlayer.Level)
            {
                C1364_ImmortalBattleReqMessage msg = new C1364_ImmortalBattleReqMessage();
                msg.instanceId = val.instanceId;
                msg.state = 1;
                var itemOne = GameServerHelper.GetInstance().GetMessage(1364);
                itemOne.SetData(msg);
                GameServerHelper.GetInstance().SendMessage(itemOne);
            }
        }
    }

    private void ProcessImmortalUpgradePanel(C1362_ImmortalUpgradeRespMessage notify)
    {
        if (notify.result == 0)
        {
            AlertHelper.Text(notify.info);
        }
        else
        {
            // The entry is looked up before RefreshImmortalUpgrade, but its state, name and level
            // are read after it.
            var val = PetsManager.GetInst().MImmortaleList.Find((o) => { return o.instanceId == notify.instanceId; });
            PetsManager.GetInst().RefreshImmortalUpgrade(notify);           

            // Listeners are told only about an immortal in state 1.
            if (OnPetsFightInfoChangeInvoke != null && val.state == 1)
            {
                OnPetsFightInfoChangeInvoke(RoleCharacter.GetInstance().RolePlayer.RoleId, val.name,
                notify.instanceId, val.upgradeItem.upgradeLevel);
            }
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePets.MODULE_ID, 4, notify.instanceId); ;
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePets.MODULE_ID, 5, null); ;
        }
    }

    /// <summary>
    /// Pets command 4 receives the instance ID, then the star-up UI opens with the item.
    /// </summary>
    private void ProcessImmortalStarPanel(C1363_ImmortalStarRespMessage notify)
    {
        if (notify.result == 0)
        {
            AlertHelper.Text(notify.info);
        }
        else
        {
            PetsManager.GetInst().RefreshImmortalStar(notify);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePets.MODULE_ID, 4, notify.item.instanceId);
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefinePets.MODULE_ID, XBModuleDefine.DefinePets.UI_START_UP, notify.item); ;
        }
    }

    private void ProcessImmortalBattlePanel(C1364_ImmortalBattleRespMessage notify)
    {
        if (notify.result == 0)
        {
            AlertHelper.Text(notify.info);
        }
        else
        {
            PetsManager.GetInst().RefreshImmortalBattler(notify);
            // State 0 takes the immortal out of battle: its entry is removed from PetsIDList, and
            // its model is removed from category 9 under the key "roleId_instanceId".
            if (notify.state == 0)
            {
                 RoleCharacter.GetInstance().CharacterModel.PetsIDList.Remove(notify.instanceId);                
                 XBCharacterManager.GetInstance().mInternalManager.Remove(9,
                     string.Format("{0}_{1}", RoleCharacter.GetInstance().CharacterModel.RoleId, notify.instanceId));


            }
            else
            {
                // The same key is removed first, so the model is added fresh by AddPets below. An
                // instance missing from MImmortaleList returns early, which also skips pets
                // command 4.
                XBCharacterManager.GetInstance().mInternalManager.Remove(9,
                     string.Format("{0}_{1}", RoleCharacter.GetInstance().CharacterModel.RoleId, notify.instanceId));
                ImmortalDataItem item = new ImmortalDataItem();
                var val = PetsManager.GetInst().MImmortaleList.Find((o) => { return o.instanceId ==notify.instanceId; });
                if (val == null)
                {
                    return;
                }
                item.id = val.id;
                item.level = val.upgradeItem.upgradeLevel;
                item.name = val.name;
                item.specialType= val.specialType;
                item.instanceId= val.instanceId;
                // An instance already listed only has its entry replaced. A new one clears the
                // list first, so PetsIDList ends with this one entry; a list holding A that
                // receives B becomes just B.
                if (RoleCharacter.GetInstance().CharacterModel.PetsIDList.ContainsKey(val.instanceId))
                {
                    RoleCharacter.GetInstance().CharacterModel.PetsIDList[val.instanceId] = item;
                }
                else
                {
                    RoleCharacter.GetInstance().CharacterModel.PetsIDList.Clear();
                    RoleCharacter.GetInstance().CharacterModel.PetsIDList.Add(val.instanceId, item);
                }
                RoleCharacter.GetInstance().AddPets(item);

            }
           
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePets.MODULE_ID, 4, notify.instanceId);
        }
    }

    /// <summary>
    /// Opens pets UI 2 with the rebirth preview.
    /// </summary>
    private void ProcessImmortalRebirthViewPanel(C1365_ImmortalRebirthViewRespMessage notify)
    {
        if (notify.result == 0)
        {
            AlertHelper.Text(notify.info);
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefinePets.MODULE_ID, 2, notify);
        }
    }

    /// <summary>
    /// The rebirth is stored through PetsManager, then pets command 4 receives the instance ID.
    /// </summary>
    private void ProcessImmortalRebirthPanel(C1366_ImmortalRebirthRespMessage notify)
    {
        if (notify.result == 0)
        {
            AlertHelper.Text(notify.info);
        }
        else
        {
            PetsManager.GetInst().RefreshImmortalRebirth(notify);           
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePets.MODULE_ID, 4, notify.instanceId);
        }
    }

    /// <summary>
    /// The resolve preview opens the same pets UI 2 as the rebirth preview.
    /// </summary>
    private void ProcessImmortalResolveViewPanel(C1367_ImmortalResolveViewRespMessage notify)
    {
        if (notify.result == 0)
        {
            AlertHelper.Text(notify.info);
        }
        else
        {
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefinePets.MODULE_ID, 2, notify);             
        }
    }

    /// <summary>
    /// After PetsManager stores the resolve, the returned items become cells of the gift box, which
    /// then opens.
    /// </summary>
    private void ProcessImmortalResolvePanel(C1368_ImmortalResolveRespMessage notify)
    {
        if (notify.result == 0)
        {
            AlertHelper.Text(notify.info);
        }
        else
        {
            PetsManager.GetInst().RefreshImmortalResolve(notify);
            OPenGiftBoxManager.GetInstance().InitmCell(CommonTools.GetItemCell(notify.liteItem));
            SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineOpenGiftBox.MOUDLE_ID, OpenGiftBoxModule.OPEN_GIFT_BOX_UI, null);            
        }
    }

    private void ProcessImmortalWashingPanel(C1369_ImmortalWashingRespMessage notify)
    {
        if (notify.result == 0)
        {
            AlertHelper.Text(notify.info);
        }
        else
        {
            ImmortalItem val = PetsManager.GetInst().MImmortaleList.Find((o) => { return o.instanceId == notify.instanceId; });
            NewWashingItem item = new NewWashingItem();
            item.newQualifiedItem.AddRange(notify.newQualifiedItem);
            item.mana = notify.mana;
            item.battleScore = notify.battleScore;
            item.specialType = notify.specialType;
            // One pending washing result is kept per instance; a new wash overwrites the previous
            // one until it is saved or the base notice clears mNewDic.
            if (PetsManager.GetInst().mNewDic.ContainsKey(notify.instanceId))
            {
                PetsManager.GetInst().mNewDic[notify.instanceId] = item;
            }
            else
            {
                PetsManager.GetInst().mNewDic.Add(notify.instanceId, item);
            }
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePets.MODULE_ID,1);
        }
    }

    /// <summary>
    /// The saved values are copied onto the list entry: score, type, mana, qualified items
    /// (cleared, then refilled) and the washing item.
    /// </summary>
    private void ProcessImmortalWashingSavePanel(C1370_ImmortalWashingSaveRespMessage notify)
    {
        if (notify.result == 0)
        {
            AlertHelper.Text(notify.info);
        }
        else
        {

            var val = PetsManager.GetInst().MImmortaleList.Find((o) => { return o.instanceId == notify.item.instanceId; });
            val.battleScore = notify.item.battleScore;
            val.specialType = notify.item.specialType;
            val.mana = notify.item.mana;
            val.qualifiedItems.Clear();
            val.qualifiedItems.AddRange(notify.item.qualifiedItems);
            val.washingItem = notify.item.washingItem;
            PetsManager.GetInst().SetCurPets(val);
            // Saving ends the pending state, so the instance's entry in mNewDic is removed. Pets
            // command 2 runs, then command 1.
            if (PetsManager.GetInst().mNewDic.ContainsKey(notify.item.instanceId))
            {
                PetsManager.GetInst().mNewDic.Remove(notify.item.instanceId);
            }
           SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePets.MODULE_ID, 2);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePets.MODULE_ID, 1);
        }
    }

    /// <summary>
    /// On success the entry's name is changed in place and the entry is set as the current pet.
    /// </summary>
    private void ProcessImmortalChangeName(C1371_ImmortalChangeNameRespMessage notify)
    {
        if (notify.result == 0)
        {
            AlertHelper.Text(notify.info);
        }
        else
        {
            var val = PetsManager.GetInst().MImmortaleList.Find((o) => { return o.instanceId == notify.instanceId; });
            val.name = notify.name;
            // Listeners receive the new name only when the immortal is in state 1. Pets command 3
            // receives the name either way.
            if (OnPetsFightInfoChangeInvoke != null && val.state == 1)
            {
                OnPetsFightInfoChangeInvoke(RoleCharacter.GetInstance().RolePlayer.RoleId, notify.name,
                notify.instanceId, val.upgradeItem.upgradeLevel);
            }
            PetsManager.GetInst().SetCurPets(val);
            SteinModuleManager.GetInstance().CallModule(XBModuleDefine.DefinePets.MODULE_ID, 3,notify.name);
        }
    }
    #endregion
}
