/*
 * Forwards refresh commands from the fellow and NPC-relation features to whichever of this
 * module's screens are currently open, and registers those screens with the base module.
 * ProcessCustomCommand looks up the main fellow screen once per call. It then picks a branch by
 * operation code and passes the untyped param, cast where a concrete type is needed, to the main
 * screen, skill study, tribe, NPC gift, relation-change or NPC dialog screen. Each branch
 * null-checks its target first, so a command that arrives while its screen is not returned is
 * simply dropped. The one exception is NPC_RELATION_CHANGE, which opens the relation-change screen
 * itself.
 */
using System.Collections.Generic;

/// <summary>
/// 伙伴UI模块
/// </summary>
public class FellowModule : ASteinModuleBase
{
    /// <summary>
    /// Most operations target the main screen, so it is fetched once before the switch. A null
    /// result, including one from an as-cast to the wrong type, makes every main-screen branch skip
    /// its calls. An operation code with no case falls through the switch and does nothing.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        FellowMainUI mainUi = GetOpennedUi(XBModuleDefine.DefineFellow.UI_MAIN) as FellowMainUI;
        switch (operation)
        {
            // Activation response. param is cast to the partner-active response, and only its
            // partnerId is handed on, so the main screen refreshes just that fellow.
            case XBModuleDefine.DefineFellow.CALL_FELLOW_ACTIVE:
                if (mainUi != null)
                {
                    ProtoPartner.C0731_PartnerActiveRespMessage msg = param as ProtoPartner.C0731_PartnerActiveRespMessage;
                    mainUi.RefreshActiveFellow(msg.partnerId);
                }
                break;
            // Upgrade result. The upgrade effect is started before the fellow info panel is
            // redrawn, and both happen only while the main screen is open.
            case XBModuleDefine.DefineFellow.CALL_FELLOW_UPGRADE:
                if (mainUi != null)
                {
                    mainUi.PlayUpgrade();
                    mainUi.RefreshFellowInfo();
                }
                break;
            // Star-up result. The training view is redrawn first, then the same info panel the
            // upgrade branch refreshes; no effect is played here.
            case XBModuleDefine.DefineFellow.CALL_FELLOW_STAR:
                if (mainUi != null)
                {
                    mainUi.RefreshTrain();
                    mainUi.RefreshFellowInfo();
                }
                break;
            // Entering battle only changes the score display, so nothing else on the main screen
            // is redrawn.
            case XBModuleDefine.DefineFellow.CALL_FELLOW_FIGHT:
                if (mainUi != null)
                {
                    mainUi.RefreshBattleScore();
                }
                break;
            // Learning a skill changes both the genius list and the battle score, so both are
            // redrawn in that order.
            case XBModuleDefine.DefineFellow.CALL_FELLOW_SKILL_STUDY:
                if (mainUi != null)
                {
                    mainUi.RefreshFellowGenius();
                    mainUi.RefreshBattleScore();
                }
                break;
            // Genius selection concerns only the study screen. When that screen is absent the
            // method returns instead of breaking, which has the same effect because nothing
            // follows the switch.
            case XBModuleDefine.DefineFellow.SKILL_GENIUS_SELECT:
                FellowStudySkillUI studySkillUI = GetOpennedUi(XBModuleDefine.DefineFellow.UI_STUDY_UI) as FellowStudySkillUI;
                if (studySkillUI == null)
                {
                    return;
                }
                studySkillUI.OnGeniusClick(param);
                break;
            // Forwards param unchanged to the study screen's upgrade panel. The main screen is not
            // touched.
            case XBModuleDefine.DefineFellow.SKILL_UPGRADE_PANEL:
                FellowStudySkillUI skillUpgradeUI =
                    GetOpennedUi(XBModuleDefine.DefineFellow.UI_STUDY_UI) as FellowStudySkillUI;
                if (skillUpgradeUI != null)
                {
                    skillUpgradeUI.RefreshUpgradePanel(param);
                }
                break;
            // Skill upgrade. The main screen and the study screen are looked up independently, so
            // either one may be missing. Only the study screen is told to continue its upgrade,
            // and only after its genius data has been redrawn.
            case XBModuleDefine.DefineFellow.SKILL_UPGRADE:
                if (mainUi != null)
                {
                    mainUi.RefreshFellowGenius();
                }
                FellowStudySkillUI studySkillUI2 = GetOpennedUi(XBModuleDefine.DefineFellow.UI_STUDY_UI) as FellowStudySkillUI;
                if (studySkillUI2 != null)
                {
                    studySkillUI2.RefreshFellowGenius();
                    studySkillUI2.ContinueUpgrade();
                }
                break;
            // Forgetting a skill redraws genius data on both screens, like the upgrade branch, but
            // starts no follow-up step.
            case XBModuleDefine.DefineFellow.SKILL_FORGET:
                if (mainUi != null)
                {
                    mainUi.RefreshFellowGenius();
                }
                FellowStudySkillUI studySkillUI3 = GetOpennedUi(XBModuleDefine.DefineFellow.UI_STUDY_UI) as FellowStudySkillUI;
                if (studySkillUI3 != null)
                {
                    studySkillUI3.RefreshFellowGenius();
                }
                break;
            case XBModuleDefine.DefineFellow.CALL_FELLOW_GUIDE_CLOSE:
                if (mainUi != null)
                {
                    mainUi.PlayCloseGuide();
                }
                break;
            // TRAVEL_REFRESH and TRAVEL_STATE pass param through untouched to the main screen.
            case XBModuleDefine.DefineFellow.TRAVEL_REFRESH:
                if (mainUi != null)
                {
                    mainUi.RefreshTravel(param);
                }
                break;
            // param is expected to be a list of int. Any other type reaches RefreshTravelFellows
            // as null because of the as-cast.
            case XBModuleDefine.DefineFellow.TRAVEL_SELECT_FELLOW:
                if (mainUi != null)
                {
                    mainUi.RefreshTravelFellows(param as List<int>);
                }
                break;
            // param must be a boxed int. Unlike the as-casts elsewhere, this unboxing cast throws
            // on null or on any other type instead of yielding null.
            case XBModuleDefine.DefineFellow.TRAVEL_AWARD_PERCENT_REFRESH:
                if (mainUi != null)
                {
                    mainUi.RefreshTravelAwardPercent((int) param);
                }
                break;
            case XBModuleDefine.DefineFellow.TRAVEL_STATE:
                if (mainUi != null)
                {
                    mainUi.UpdateSlot(param);
                }
                break;
            // Box award result. This goes only to the tribe screen, which receives param
            // unchanged.
            case XBModuleDefine.DefineFellow.TRIBE_AWARD_SUCCESS:
                FellowTribeUI tribeUi = GetOpennedUi(XBModuleDefine.DefineFellow.UI_TRIBE) as FellowTribeUI;
                if (tribeUi != null)
                {
                    tribeUi.RefreshBoxAwardSuccess(param);
                }
                break;
            // The NPC gift branches below all fetch the gift screen afresh, because mainUi is only
            // the main fellow screen.
            case XBModuleDefine.DefineFellow.NPC_GIFT_SELECT:
                NpcGiftUI npcGiftUi = GetOpennedUi(XBModuleDefine.DefineFellow.UI_NPC_GIFT) as NpcGiftUI;
                if (npcGiftUi != null)
                {
                    npcGiftUi.RefreshTips(param);
                }
                break;
            // Refreshes the gift screen's contents, passing true.
            case XBModuleDefine.DefineFellow.NPC_RELATION_GIFT_LIST:
                NpcGiftUI giftUi2 = GetOpennedUi(XBModuleDefine.DefineFellow.UI_NPC_GIFT) as NpcGiftUI;
                if (giftUi2 != null)
                {
                    giftUi2.UpdateContain(true);
                }
                break;
            case XBModuleDefine.DefineFellow.NPC_RELATION_GIFT_CLOSE_TIPS:
                NpcGiftUI giftUi3 = GetOpennedUi(XBModuleDefine.DefineFellow.UI_NPC_GIFT) as NpcGiftUI;
                if (giftUi3 != null)
                {
                    giftUi3.CloseTips();
                }
                break;
            // Relation change. An open gift screen redraws its progress from param. Then an
            // already open relation-change screen advances with Next; otherwise that screen is
            // opened under this module's ModuleID. Repeated changes are therefore shown one after
            // another by a single open screen.
            case XBModuleDefine.DefineFellow.NPC_RELATION_CHANGE:
                NpcGiftUI giftUi = GetOpennedUi(XBModuleDefine.DefineFellow.UI_NPC_GIFT) as NpcGiftUI;
                if (giftUi != null)
                {
                    ProtoCommon.IntPairItem pairItem = param as ProtoCommon.IntPairItem;
                    giftUi.RefreshProgress(param);
                }
                NpcRelationChangeUI changeUi = GetOpennedUi(XBModuleDefine.DefineFellow.UI_NPC_RELATION_CHANGE) as NpcRelationChangeUI;
                if (changeUi != null)
                {
                    changeUi.Next();
                }
                else
                {
                    SteinModuleManager.GetInstance().OpenUI(ModuleID, XBModuleDefine.DefineFellow.UI_NPC_RELATION_CHANGE);
                }
                break;
            // Dialog reply. param must be the dialog-reply response. Its index selects an entry of
            // NpcRelationManager.mCurOptions, so that list must still hold the options the reply
            // refers to; an index outside it throws.
            case XBModuleDefine.DefineFellow.NPC_RELATION_DIALOG_REPLY:
                NpcRelationDialogUI talkUi = GetOpennedUi(XBModuleDefine.DefineFellow.UI_NPC_DIALOG) as NpcRelationDialogUI;
                if (talkUi != null)
                {
                    ProtoRelationship.C1775_RelationshipDialogReplyRespMessage replyMsg = param as ProtoRelationship.C1775_RelationshipDialogReplyRespMessage;
                    talkUi.RefreshReply(NpcRelationManager.GetInstance().mCurOptions[replyMsg.index]);
                }
                break;
            // Passes param unchanged to the open NPC dialog screen.
            case XBModuleDefine.DefineFellow.NPC_RELATION_DIALOG_REFRESH:
                NpcRelationDialogUI talkUi1 = GetOpennedUi(XBModuleDefine.DefineFellow.UI_NPC_DIALOG) as NpcRelationDialogUI;
                if (talkUi1 != null)
                {
                    talkUi1.Refresh(param);
                }
                break;
            // Guide step: lets the open gift screen handle its guide event.
            case XBModuleDefine.DefineFellow.GUIDE_NPC_GIFT_CLOSE:
                NpcGiftUI giftUi1 = GetOpennedUi(XBModuleDefine.DefineFellow.UI_NPC_GIFT) as NpcGiftUI;
                if (giftUi1 != null)
                {
                    giftUi1.PlayerGuideEvent();
                }
                break;
            // GROUP_TAB_REFRESH passes param to the group eye display. GROUP_REFRESH below redraws
            // the whole group view without data.
            case XBModuleDefine.DefineFellow.GROUP_TAB_REFRESH:
                if (mainUi != null)
                {
                    mainUi.RefreshGroupEye(param);
                }
                break;
            case XBModuleDefine.DefineFellow.GROUP_REFRESH:
                if (mainUi != null)
                {
                    mainUi.RefreshGroup();
                }
                break;
            case XBModuleDefine.DefineFellow.SHOW_EXPLORE_TOGGLE:
                if ( mainUi != null )
                {
                    mainUi.ShowExploreToggle();
                }
                break;
        }
    }

    /// <summary>
    /// Binds each DefineFellow screen id to a prefab name and a component type.
    /// ProcessCustomCommand casts GetOpennedUi results to these same types, so a type changed here
    /// must match those casts, or the cast yields null and the command is skipped. Every entry
    /// passes the same trailing false.
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineFellow.UI_MAIN, "FellowMainUI", typeof (FellowMainUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineFellow.UI_GUIDE, "GetFriendUI", typeof (GetFriendUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineFellow.UI_SKILL_UI, "SkillInfo", typeof (FellowSkillInfoUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineFellow.UI_REBORN_UI, "FellowRebornUI", typeof (FellowRebornUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineFellow.UI_STUDY_UI, "FellowSkillStudyUI", typeof (FellowStudySkillUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineFellow.UI_TRAVEL, "TravelSelectUI", typeof (FellowTravelSelectUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineFellow.UI_TRIBE, "FellowTribeUI", typeof (FellowTribeUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineFellow.UI_HEART_HELP,"FellowHeartHelpUI",typeof(FellowHeartHelpUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineFellow.UI_HEART_UP,"FellowHeartUpUI",typeof(FellowHeartUpUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineFellow.UI_STAR_UP,"FellowStarUpUI",typeof(FellowStarUpUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineFellow.UI_NPC_GIFT, "NpcGiftUI", typeof (NpcGiftUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineFellow.UI_NPC_DIALOG, "NPCRelationDialogUI", typeof (NpcRelationDialogUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineFellow.UI_NPC_ADD, "NpcRelationAddUI", typeof (NpcRelationAddUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineFellow.UI_NPC_RELATION_CHANGE, "NpcRelationChangeUI", typeof (NpcRelationChangeUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineFellow.UI_NPC_RANK, "NpcRelationRankUI", typeof (NpcRelationRankUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineFellow.UI_HEART_DETAIL, "FellowHeartDetailUI", typeof (FellowHeartDetailUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineFellow.UI_GROUP_SELECT, "FellowGroupSelectUI", typeof (FellowGroupSelectUI), false));
    }

    /// <summary>
    /// ProcessCustomCommand also uses this id when it opens the relation-change screen, so that
    /// screen is opened under the same module id it was registered with.
    /// </summary>
    public override int ModuleID
    {
        get { return XBModuleDefine.DefineFellow.MODULE_ID; }
    }

    public override string ModuleName
    {
        get { return "Fellow"; }
    }

    public override bool UnLoadWhenCloseAll
    {
        get { return true; }
    }
}
