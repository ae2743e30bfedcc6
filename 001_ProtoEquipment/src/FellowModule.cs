using System.Collections.Generic;

/// <summary>
/// 伙伴UI模块
/// </summary>
public class FellowModule : ASteinModuleBase
{
    /// <summary>
    /// Routes server updates to whichever fellow window is open. Each case checks its target window
    /// first, so an update that arrives while that window is closed is dropped, not queued.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        // Looked up once for every case. It is null when the main fellow window is not open.
        FellowMainUI mainUi = GetOpennedUi((int) EnumFellowUI.FellowMainUI) as FellowMainUI;
        switch (operation)
        {
            case EnumFellowCustom.ChangeActiveFellow:
                if (mainUi != null)
                {
                    // Cast with "as": if param is another type, msg is null and reading partnerId
                    // throws.
                    ProtoPartner.C0731_PartnerActiveRespMessage msg = param as ProtoPartner.C0731_PartnerActiveRespMessage;
                    mainUi.RefreshActiveFellow(msg.partnerId);
                }
                break;
            case EnumFellowCustom.UpgradeFellowLevel:
                if (mainUi != null)
                {
                    mainUi.PlayUpgrade();
                    mainUi.RefreshFellowInfo();
                }
                break;
            case EnumFellowCustom.TrainFellowQuality:
                if (mainUi != null)
                {
                    mainUi.RefreshTrain();
                    mainUi.RefreshFellowInfo();
                }
                break;
            case EnumFellowCustom.GetFellowBattleScore:
                if (mainUi != null)
                {
                    mainUi.RefreshBattleScore();
                }
                break;
            case EnumFellowCustom.FellowGeniusUpgradeSuccess:
                if (mainUi != null)
                {
                    mainUi.RefreshFellowGenius();
                    mainUi.RefreshBattleScore();
                }
                break;
            case EnumFellowCustom.UpgradeFellowGenius:
                // Returns instead of breaking; the effect is the same because nothing follows the
                // switch.
                FellowStudySkillUI studySkillUI = GetOpennedUi((int) EnumFellowUI.FellowSkillStudyUI) as FellowStudySkillUI;
                if (studySkillUI == null)
                {
                    return;
                }
                studySkillUI.OnGeniusClick(param);
                break;
            case EnumFellowCustom.UpgradeGeniusConfirm:
                FellowStudySkillUI skillUpgradeUI =
                    GetOpennedUi((int) EnumFellowUI.FellowSkillStudyUI) as FellowStudySkillUI;
                if (skillUpgradeUI != null)
                {
                    skillUpgradeUI.RefreshUpgradePanel(param);
                }
                break;
            // On success the study window refreshes and then continues the upgrade; the failure
            // case below only refreshes.
            case EnumFellowCustom.SkillUpgradeSuccess:
                if (mainUi != null)
                {
                    mainUi.RefreshFellowGenius();
                }
                FellowStudySkillUI studySkillUI2 = GetOpennedUi((int) EnumFellowUI.FellowSkillStudyUI) as FellowStudySkillUI;
                if (studySkillUI2 != null)
                {
                    studySkillUI2.RefreshFellowGenius();
                    studySkillUI2.ContinueUpgrade();
                }
                break;
            case EnumFellowCustom.SkillUpgradeFialed:
                if (mainUi != null)
                {
                    mainUi.RefreshFellowGenius();
                }
                FellowStudySkillUI studySkillUI3 = GetOpennedUi((int) EnumFellowUI.FellowSkillStudyUI) as FellowStudySkillUI;
                if (studySkillUI3 != null)
                {
                    studySkillUI3.RefreshFellowGenius();
                }
                break;
            case EnumFellowCustom.UpdateFellowGenius:
                if (mainUi != null)
                {
                    mainUi.PlayCloseGuide();
                }
                break;
            case EnumFellowCustom.UpdateTravelInfo:
                if (mainUi != null)
                {
                    mainUi.RefreshTravel(param);
                }
                break;
            case EnumFellowCustom.UpdateTravelFellows:
                if (mainUi != null)
                {
                    // A param that is not a List<int> reaches the window as null.
                    mainUi.RefreshTravelFellows(param as List<int>);
                }
                break;
            case EnumFellowCustom.UpdateTravelAwardPercent:
                if (mainUi != null)
                {
                    // Unboxes, so param must be a boxed int or this throws InvalidCastException.
                    mainUi.RefreshTravelAwardPercent((int) param);
                }
                break;
            case EnumFellowCustom.TribeBoxUpdate:
                if (mainUi != null)
                {
                    mainUi.UpdateSlot(param);
                }
                break;
            case EnumFellowCustom.UpdateGiftData:
                FellowTribeUI tribeUi = GetOpennedUi((int) EnumFellowUI.FellowTribeUI) as FellowTribeUI;
                if (tribeUi != null)
                {
                    tribeUi.RefreshBoxAwardSuccess(param);
                }
                break;
            case EnumFellowCustom.UseGiftSuccess:
                NpcGiftUI npcGiftUi = GetOpennedUi((int) EnumFellowUI.NpcGiftUI) as NpcGiftUI;
                if (npcGiftUi != null)
                {
                    npcGiftUi.RefreshTips(param);
                }
                break;
            case EnumFellowCustom.GetGiftSuccess:
                NpcGiftUI giftUi2 = GetOpennedUi((int) EnumFellowUI.NpcGiftUI) as NpcGiftUI;
                if (giftUi2 != null)
                {
                    giftUi2.UpdateContain(true);
                }
                break;
            case EnumFellowCustom.CloseGiftTips:
                NpcGiftUI giftUi3 = GetOpennedUi((int) EnumFellowUI.NpcGiftUI) as NpcGiftUI;
                if (giftUi3 != null)
                {
                    giftUi3.CloseTips();
                }
                break;
            // Progress goes to the gift window if it is open. The relation change window then
            // either advances with Next or, if not open yet, is opened.
            case EnumFellowCustom.NpcUpgradeInfo:
                NpcGiftUI giftUi = GetOpennedUi((int) EnumFellowUI.NpcGiftUI) as NpcGiftUI;
                if (giftUi != null)
                {
                    ProtoCommon.IntPairItem pairItem = param as ProtoCommon.IntPairItem;
                    giftUi.RefreshProgress(param);
                }
                NpcRelationChangeUI changeUi = GetOpennedUi((int) EnumFellowUI.NpcRelationChangeUI) as NpcRelationChangeUI;
                if (changeUi != null)
                {
                    changeUi.Next();
                }
                else
                {
                    SteinModuleManager.GetInstance().OpenUI(ModuleID, (int) EnumFellowUI.NpcRelationChangeUI);
                }
                break;
            case EnumFellowCustom.DialogOptionReply:
                NpcRelationDialogUI talkUi = GetOpennedUi((int) EnumFellowUI.NpcRelationDialogUI) as NpcRelationDialogUI;
                if (talkUi != null)
                {
                    ProtoRelationship.C1775_RelationshipDialogReplyRespMessage replyMsg = param as ProtoRelationship.C1775_RelationshipDialogReplyRespMessage;
                    // replyMsg.index indexes the manager's current options, so it must be inside
                    // mCurOptions or this throws.
                    talkUi.RefreshReply(NpcRelationManager.GetInstance().mCurOptions[replyMsg.index]);
                }
                break;
            case EnumFellowCustom.DialogPageRefresh:
                NpcRelationDialogUI talkUi1 = GetOpennedUi((int) EnumFellowUI.NpcRelationDialogUI) as NpcRelationDialogUI;
                if (talkUi1 != null)
                {
                    talkUi1.Refresh(param);
                }
                break;
            case EnumFellowCustom.UpdateFellowGuide:
                NpcGiftUI giftUi1 = GetOpennedUi((int)EnumFellowUI.NpcGiftUI) as NpcGiftUI;
                if (giftUi1 != null)
                {
                    giftUi1.PlayerGuideEvent();
                }
                break;
            case EnumFellowCustom.UpdateUnionEye:
                if (mainUi != null)
                {
                    mainUi.RefreshGroupEye(param);
                }
                break;
            case EnumFellowCustom.UpdateUnionList:
                if (mainUi != null)
                {
                    mainUi.RefreshGroup();
                }
                break;
            case EnumFellowCustom.UpdateExplore:
                if ( mainUi != null )
                {
                    mainUi.ShowExploreToggle();
                }
                break;
        }
    }

    /// <summary>
    /// The ids registered here are the ones GetOpennedUi looks up in ProcessCustomCommand.
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData((int) EnumFellowUI.FellowMainUI, "FellowMainUI", typeof (FellowMainUI), false));
        RegistUI(new UIRegisttryData((int) EnumFellowUI.SkillInfo, "SkillInfo", typeof (FellowSkillInfoUI), false));
        RegistUI(new UIRegisttryData((int) EnumFellowUI.FellowRebornUI, "FellowRebornUI", typeof (FellowRebornUI), false));
        RegistUI(new UIRegisttryData((int) EnumFellowUI.FellowSkillStudyUI, "FellowSkillStudyUI", typeof (FellowStudySkillUI), false));
        RegistUI(new UIRegisttryData((int) EnumFellowUI.TravelSelectUI, "TravelSelectUI", typeof (FellowTravelSelectUI), false));
        RegistUI(new UIRegisttryData((int) EnumFellowUI.FellowTribeUI, "FellowTribeUI", typeof (FellowTribeUI), false));
        RegistUI(new UIRegisttryData((int)EnumFellowUI.FellowHeartHelpUI,"FellowHeartHelpUI",typeof(FellowHeartHelpUI), false));
        RegistUI(new UIRegisttryData((int)EnumFellowUI.FellowHeartUpUI,"FellowHeartUpUI",typeof(FellowHeartUpUI), false));
        RegistUI(new UIRegisttryData((int)EnumFellowUI.FellowStarUpUI,"FellowStarUpUI",typeof(FellowStarUpUI), false));
        RegistUI(new UIRegisttryData((int) EnumFellowUI.NpcGiftUI, "NpcGiftUI", typeof (NpcGiftUI), false));
        RegistUI(new UIRegisttryData((int) EnumFellowUI.NpcRelationDialogUI, "NPCRelationDialogUI", typeof (NpcRelationDialogUI), false));
        RegistUI(new UIRegisttryData((int) EnumFellowUI.NpcRelationAddUI, "NpcRelationAddUI", typeof (NpcRelationAddUI), false));
        RegistUI(new UIRegisttryData((int) EnumFellowUI.NpcRelationChangeUI, "NpcRelationChangeUI", typeof (NpcRelationChangeUI), false));
        RegistUI(new UIRegisttryData((int) EnumFellowUI.NpcRelationRankUI, "NpcRelationRankUI", typeof (NpcRelationRankUI), false));
        RegistUI(new UIRegisttryData((int) EnumFellowUI.FellowHeartDetailUI, "FellowHeartDetailUI", typeof (FellowHeartDetailUI), false));
        RegistUI(new UIRegisttryData((int) EnumFellowUI.FellowGroupSelectUI, "FellowGroupSelectUI", typeof (FellowGroupSelectUI), false));
    }

    public override int ModuleID
    {
        get { return (int) ModuleNumDefine.FELLOW_MODULE_NUM; }
    }

    public override string ModuleName
    {
        get { return "Fellow"; }
    }

    /// <summary>
    /// True, so the module is unloaded once all of its windows are closed.
    /// </summary>
    public override bool UnLoadWhenCloseAll
    {
        get { return true; }
    }
}
