/*
 * Routes outfit processing commands to whichever equipment panels are open and switches between
 * their tabs. ProcessCustomCommand first refreshes most cached panel fields from GetOpennedUi, so
 * a field is null when its panel is closed. It then dispatches on the operation code, and nearly
 * every case does nothing if its target panel is absent. Make screen items send MAKE_SET_PHASE,
 * MAKE_SET_QUALITY and MAKE_SET_STRENGTH through this dispatch to the make UI. OpenUI_InModule
 * closes the sub-panels of the open main screen before opening the requested tab. UIbase records
 * the panel that CLOSEUI_INMODULE will close.
 */
using ProtoEquipment;
using UnityEngine;
public class OutfitProcessModule : ASteinModuleBase
{
    /// <summary>
    /// These are caches: ProcessCustomCommand overwrites the first ten on every call, and
    /// OpenUI_InModule sets some of them from GetUI when it switches tabs.
    /// </summary>
    private OutfitProcessUI outfitProcessUI = null;
    private OutfitGodProcessUI outfitGodProcessUI = null;
    private OutfitProcessStrengthUI outfitProcessStrengthUI = null;
    private OutfitProcessUpgradeUI outfitProcessUpgradeUI = null;
    private OutfitProcessGemInlayUI outfitProcessGemInlayUI = null;
    private OutfitProcessSynthesisUI outfitProcessSynthesisUI = null;
    private OutfitProcessPrecisionUI outfitProcessPrecisionUI = null;
    private OutfitProcessMakeUI outfitProcessMakeUI = null;
    private OutfitProcessUpgradeGodUI outfitProcessUpgradeGodUI = null;
    private OutfitProcessStrengthGodUI outfitProcessStrengthGodUI = null;
    /// <summary>
    /// Not refreshed by ProcessCustomCommand; the fly god cases look that panel up locally instead.
    /// </summary>
    private OutfitProcessFlyGodUI outfitProcessFlyGodUI = null;
    private ItemCell mCell;

    /// <summary>
    /// Close target for CLOSEUI_INMODULE, set whenever a tab opens and cleared after closing.
    /// </summary>
    public ASteinUIBase UIbase = null;

    /// <summary>
    /// False until an upgrade panel has been captured, and otherwise defers to that panel.
    /// </summary>
    public bool CanSelect {
        get {
            if (outfitProcessUpgradeUI == null) {
                return false;
            }
            return outfitProcessUpgradeUI.CanSelect;
        }
    }
    public override void ProcessCustomCommand(int operation, object param)
    {
        // Reading every panel up front means the cases below see what is open now, not what was
        // open when the tab last switched.
        outfitProcessUI = GetOpennedUi(XBModuleDefine.DefineOutfitProcess.UI_MAIN) as OutfitProcessUI;
        outfitGodProcessUI = GetOpennedUi(XBModuleDefine.DefineOutfitProcess.UI_MAIN_GOD) as OutfitGodProcessUI;
        outfitProcessStrengthUI = GetOpennedUi(XBModuleDefine.DefineOutfitProcess.UI_STRENGTH) as OutfitProcessStrengthUI;
        outfitProcessUpgradeUI = GetOpennedUi(XBModuleDefine.DefineOutfitProcess.UI_UPGRADE) as OutfitProcessUpgradeUI;
        outfitProcessGemInlayUI = GetOpennedUi(XBModuleDefine.DefineOutfitProcess.UI_GEMINLAY) as OutfitProcessGemInlayUI;
        outfitProcessSynthesisUI = GetOpennedUi(XBModuleDefine.DefineOutfitProcess.UI_SYNTHESIS) as OutfitProcessSynthesisUI;
        outfitProcessPrecisionUI = GetOpennedUi(XBModuleDefine.DefineOutfitProcess.UI_PRECISION) as OutfitProcessPrecisionUI;
        outfitProcessMakeUI = GetOpennedUi(XBModuleDefine.DefineOutfitProcess.UI_MAKE) as OutfitProcessMakeUI;
        outfitProcessUpgradeGodUI = GetOpennedUi(XBModuleDefine.DefineOutfitProcess.UI_UPGRADE_GOD) as OutfitProcessUpgradeGodUI;
        outfitProcessStrengthGodUI = GetOpennedUi(XBModuleDefine.DefineOutfitProcess.UI_STRENGTH_GOD) as OutfitProcessStrengthGodUI;

        // Defaults the close target to the strength panel, which index 0 of OpenUI_InModule also
        // uses; if that panel is closed too, UIbase stays null.
        if (UIbase == null) {
            UIbase = outfitProcessStrengthUI;
        }
        switch (operation)
        {
            case XBModuleDefine.DefineOutfitProcess.UPDATE_DATA_STRENGTH:
                if (outfitProcessStrengthUI != null) 
                {
                    outfitProcessStrengthUI.RefreshStrengthUI(param as C0540_EquipmentStrengthenInfoRespMessage);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.REQUEST_DATA_STRENGTH_FAILED:
                if (outfitProcessStrengthUI != null) 
                {
                    // param has to be a boxed bool for this cast.
                    outfitProcessStrengthUI.StrengthFailed((bool)param);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.UPDATE_DATA_UPGRADE:
                if (outfitProcessUpgradeUI != null)
                {
                    outfitProcessUpgradeUI.Refresh_UpgradeUI(param as C0542_EquipmentPolishInfoRespMessage);
                }
                break;
            // UPDATE_DATA and REQUEST_DATA_ITEM are accepted but do nothing.
            case XBModuleDefine.DefineOutfitProcess.UPDATE_DATA:
                break;
            case XBModuleDefine.DefineOutfitProcess.UPDATE_DATA_PRECISION:
                if (outfitProcessPrecisionUI != null)
                {
                    outfitProcessPrecisionUI.RefreshPrecisionUI(param as C0569_EquipmentStarPanelRespMessage);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.REQUEST_DATA_ITEM:
                break;
            case XBModuleDefine.DefineOutfitProcess.UPDATE_ITEM:
                if (outfitProcessGemInlayUI != null) 
                {
                    outfitProcessGemInlayUI.ShowGemInHole(param);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.REMOVE_ITEM:
                if (outfitProcessGemInlayUI != null) 
                {
                    outfitProcessGemInlayUI.RemoveGemInHole(param);
                }
                break;
            // After an attribute update, the upgrade panel refreshes and the main screen plays its
            // closing guide step; each happens only if its panel is open.
            case XBModuleDefine.DefineOutfitProcess.UPDATE_ATTR:
                if (outfitProcessUpgradeUI != null)
                {
                    outfitProcessUpgradeUI.UpdateAfterUpgradeDataUI(param);
                }
                if (outfitProcessUI != null)
                {
                    outfitProcessUI.PlayCloseGuide();
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.SWITCH_UI:
                // param is the tab index that OpenUI_InModule switches on.
                this.OpenUI_InModule((int)param);
                break;
            case XBModuleDefine.DefineOutfitProcess.REQUEST_DATA_STRENGTH:
                if (outfitProcessStrengthUI != null)
                {
                    outfitProcessStrengthUI.RequestData(param as OutfitProcessData);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.REQUEST_DATA_UPGRADE:
                if (outfitProcessUpgradeUI != null)
                {
                    outfitProcessUpgradeUI.RefreshUpgradeOutfit(param as OutfitProcessData);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.REQUEST_DATA_PRECISION:
                if (outfitProcessPrecisionUI != null)
                {
                    outfitProcessPrecisionUI.RequestData(param as OutfitProcessData);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.REQUEST_DATA_INLAY:
                // This case returns from the method instead of breaking, which has the same effect
                // here because nothing follows the switch.
                if (outfitProcessGemInlayUI == null)
                {
                    return;
                }
                outfitProcessGemInlayUI.RefreshInlayOutfit(param as OutfitProcessData);
                // Runs only after the refresh, so it works on the newly loaded outfit data.
                outfitProcessGemInlayUI.FirstClickHole(-1);
                break;
            case XBModuleDefine.DefineOutfitProcess.REQUEST_DATA_STRENGTH_AFTER:
                if (outfitProcessStrengthUI != null)
                {
                    outfitProcessStrengthUI.ReqRequestData();
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.REQUEST_DATA_PRECISION_SUCCESS:
                if (outfitProcessPrecisionUI != null)
                {
                    outfitProcessPrecisionUI.ReqRequestData();
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.REQUEST_DATA_PRECISION_FAIL:
                if (outfitProcessPrecisionUI != null)
                {
                    outfitProcessPrecisionUI.PrecisionFailed();
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.CLOSEUI_INMODULE:
                this.CloseUI_InModule();
                break;
            case XBModuleDefine.DefineOutfitProcess.Opt_CloseGuide:
                if (outfitProcessUI != null)
                {
                    outfitProcessUI.PlayCloseGuide();
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.Opt_GenInlay_Select:
                if (outfitProcessGemInlayUI != null) 
                {
                    outfitProcessGemInlayUI.NewGuideEvent();
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.Polish_Index_Select:
                if (outfitProcessUpgradeUI != null) 
                {
                    outfitProcessUpgradeUI.AddOrDelPolishIndex((int)param);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.Polish_Item_CanNot:
                if (outfitProcessUpgradeUI != null) 
                {
                    outfitProcessUpgradeUI.HidePolishAttr(true);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.UPDATE_DATA_SYNTHESISI:
                if (outfitProcessSynthesisUI != null)
                {
                    outfitProcessSynthesisUI.FreshPanelData(param);
                }
                break;
            // The main screen has to be open. The success effect also needs the synthesis panel,
            // while the main screen's item list refreshes either way.
            case XBModuleDefine.DefineOutfitProcess.SYNTHESIS_SUC_RESULT:
                if (outfitProcessUI != null)
                {
                    if (outfitProcessSynthesisUI != null)
                    {
                        outfitProcessSynthesisUI.PlaySuccEff();
                    }
                    outfitProcessUI.FreshSynthesisItems();
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.SYNTHESIS_ITEMCLICK:
                if (outfitProcessUI != null)
                {
                    // param has to be a boxed int identifying the clicked item.
                    outfitProcessUI.SetClickedItem((int)param);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.PLAY_EFFECT:
                if (outfitProcessSynthesisUI != null)
                {
                    outfitProcessSynthesisUI.PlayerOneSynthesisEffect();
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.MAKE_PHASE_DATA:
                if (outfitProcessMakeUI != null) {
                    outfitProcessMakeUI.RefreshPhases(param);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.MAKE_QUALITY_DATA:
                if (outfitProcessMakeUI != null) {
                    outfitProcessMakeUI.RefreshQuality(param);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.MAKE_MODE1:
                if (outfitProcessMakeUI != null) {
                    outfitProcessMakeUI.RefreshMode1(param);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.MAKE_MODE2:
                if (outfitProcessMakeUI != null) {
                    outfitProcessMakeUI.RefreshMode2(param);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.MAKE_SET_CUR_EQUIP:
                if (outfitProcessMakeUI != null) {
                    outfitProcessMakeUI.SetCurEquipName(param);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.MAKE_SET_PHASE_QUALITY_FOCUS:
                if (outfitProcessMakeUI != null) {
                    // param has to be a boxed int for this cast.
                    outfitProcessMakeUI.SetRedFocus((int)param);
                }
                break;
            // This case and the next two are fed by the make screen's list items: MakePopupItem
            // sends a phase number or a QualityItem, and MakeProductItem sends a bool.
            case XBModuleDefine.DefineOutfitProcess.MAKE_SET_PHASE:
                if (outfitProcessMakeUI != null) {
                    outfitProcessMakeUI.SetCurPhase(param, true);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.MAKE_SET_QUALITY:
                if (outfitProcessMakeUI != null) {
                    outfitProcessMakeUI.SetCurQuality(param, true);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.MAKE_SET_STRENGTH:
                if (outfitProcessMakeUI != null) {
                    // param has to be a boxed bool for this cast.
                    outfitProcessMakeUI.SetStrength((bool)param);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.MAKE_SUCCESS:
                if (outfitProcessMakeUI != null) {
                    outfitProcessMakeUI.PlaySuccess();
                }
                break;
            // Progress starts on both the make panel and the gold body make panel, each only if it
            // is open.
            case XBModuleDefine.DefineOutfitProcess.MAKE_PROGRESS:
                if (outfitProcessMakeUI != null) {
                    outfitProcessMakeUI.StartProgress();
                }
                // The gold body panel is not cached in a field, so it is looked up here.
                var goldBodyMakeUI = GetOpennedUi(XBModuleDefine.DefineOutfitProcess.UI_GOLDBODY_MAKE) as GoldBodyMakeUI;
                if (goldBodyMakeUI != null) {
                    goldBodyMakeUI.StartProgress();
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.REFRESH_SUITINFO:
                if (outfitProcessPrecisionUI != null) {
                    outfitProcessPrecisionUI.RefreshEquipmentSuitInfo(param as C0565_EquipmentSuitInfoRespMessage);
                }
                break;

            case XBModuleDefine.DefineOutfitProcess.UPGRADE_GOD_REQUEST:
                if (outfitProcessUpgradeGodUI != null)
                {
                    outfitProcessUpgradeGodUI.Refresh(param);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.UPGRADE_GOD_SUCCESS:
                if (outfitProcessUpgradeGodUI != null)
                {
                    outfitProcessUpgradeGodUI.RefreshAfterSuccess();
                }
                break;

            case XBModuleDefine.DefineOutfitProcess.STRENGTH_GOD_REQUEST:
                if (outfitProcessStrengthGodUI != null)
                {
                    outfitProcessStrengthGodUI.Refresh(param);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.STRENGTH_GOD_SUCCESS:
                if (outfitProcessStrengthGodUI != null)
                {
                    outfitProcessStrengthGodUI.RefreshAfterSuccess();
                }
                break;
            // UPGRADE_GOD_SELECT is handled by the strength god panel, not the upgrade god panel.
            case XBModuleDefine.DefineOutfitProcess.UPGRADE_GOD_SELECT:
                if (outfitProcessStrengthGodUI != null)
                {
                    outfitProcessStrengthGodUI.RefreshSelect(param);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.FLY_GOD_REQUEST:
                // The fly god panel is fetched fresh for each of its three commands instead of
                // from the cached field.
                var flyGodUI = GetOpennedUi(XBModuleDefine.DefineOutfitProcess.UI_FLY_GOD) as OutfitProcessFlyGodUI;
                if (flyGodUI != null)
                {
                    flyGodUI.Refresh(param);
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.FLY_GOD_SUCCESS:
                var flyGodUI2 = GetOpennedUi(XBModuleDefine.DefineOutfitProcess.UI_FLY_GOD) as OutfitProcessFlyGodUI;
                if (flyGodUI2 != null)
                {
                    flyGodUI2.RefreshAfterSuccess();
                }
                break;
            case XBModuleDefine.DefineOutfitProcess.FLY_GOD_SELECT:
                var flyGodUI3 = GetOpennedUi(XBModuleDefine.DefineOutfitProcess.UI_FLY_GOD) as OutfitProcessFlyGodUI;
                if (flyGodUI3 != null)
                {
                    flyGodUI3.RefreshFlyGodOutfit(param);
                }
                break;
        }
    }

    /// <summary>
    /// Binds each UI id to its asset name and panel type; any id this module opens or queries has
    /// to be registered here.
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineOutfitProcess.UI_MAIN, "outfit_process_ui", typeof(OutfitProcessUI)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineOutfitProcess.UI_STRENGTH, "outfit_process_strength_ui", typeof(OutfitProcessStrengthUI)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineOutfitProcess.UI_UPGRADE, "outfit_process_upgrade_ui", typeof(OutfitProcessUpgradeUI)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineOutfitProcess.UI_GEMINLAY, "outfit_process_inlay_ui", typeof(OutfitProcessGemInlayUI)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineOutfitProcess.UI_INLAY_LEVELUP,"InlayGemLevelupUI",typeof(InlayGemLevelupUI)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineOutfitProcess.UI_SYNTHESIS, "outfit_process_synthesis_ui", typeof(OutfitProcessSynthesisUI)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineOutfitProcess.UI_STRENGTHFIVERESP, "outfit_process_fivestr_ui", typeof(OutfitProcessFiveResp)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineOutfitProcess.UI_PRECISION, "outfit_process_Precision_ui", typeof(OutfitProcessPrecisionUI)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineOutfitProcess.UI_MAKE, "outfit_process_make_ui", typeof(OutfitProcessMakeUI)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineOutfitProcess.UI_GOLDBODY_MAKE, "goldbody_make_ui", typeof(GoldBodyMakeUI)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineOutfitProcess.UI_UPGRADE_GOD, "outfit_process_UpgradeGod_ui", typeof(OutfitProcessUpgradeGodUI)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineOutfitProcess.UI_MAIN_GOD, "outfit_process_god_ui", typeof(OutfitGodProcessUI)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineOutfitProcess.UI_STRENGTH_GOD, "outfit_process_strength_god_ui", typeof(OutfitProcessStrengthGodUI)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineOutfitProcess.UI_STRENGTH_GOD_SELECT, "OutfitGodSelectUI", typeof(OutFitGodStrengthSelectUI)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineOutfitProcess.UI_FLY_GOD, "outfit_process_FlyGod_ui", typeof(OutfitProcessFlyGodUI)));
    }

    /// <summary>
    /// Switches to tab UIindex, then calls OnPointRefresh on every outfit item listed on the open
    /// main screens. The closing step below uses the main screen fields as last captured by
    /// ProcessCustomCommand, so the sub-panels are closed only for a main screen that was open at
    /// that time.
    /// </summary>
    void OpenUI_InModule(int UIindex) {
        //根据之前打开的ui 关闭
        if (outfitProcessUI != null) {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_STRENGTH, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_UPGRADE, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_GEMINLAY, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_SYNTHESIS, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_PRECISION, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_MAKE, null);
        }

        // God screen sub-panels are closed the same way, independent of the normal screen.
        if (outfitGodProcessUI != null)
        {
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_UPGRADE_GOD, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_STRENGTH_GOD, null);
            SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOutfitProcess.MODULE_ID, XBModuleDefine.DefineOutfitProcess.UI_FLY_GOD, null);
        }

        // Indices 0 to 4 open tabs on the normal main screen and 6 to 8 on the god screen. Any
        // other index, 5 included, opens nothing, but the panels closed above stay closed.
        switch (UIindex) {
            case 0:
                if (outfitProcessUI != null)
                {
                    outfitProcessUI.OpenUI(0);
                    // Index 0 keeps the strength panel from the last dispatch, which is null if
                    // that panel was not open then.
                    UIbase = outfitProcessStrengthUI;
                }
                break;
            case 1:
                if (outfitProcessUI != null)
                {
                    // The tab's panel comes from GetUI instead of GetOpennedUi, and it becomes
                    // both the cached field and the close target.
                    outfitProcessUpgradeUI = GetUI(2) as OutfitProcessUpgradeUI;
                    outfitProcessUI.OpenUI(1);
                    UIbase = outfitProcessUpgradeUI;
                }
                break;
            case 2:
                if (outfitProcessUI != null)
                {
                    outfitProcessGemInlayUI = GetUI(3) as OutfitProcessGemInlayUI;
                    outfitProcessUI.OpenUI(2);
                    UIbase = outfitProcessGemInlayUI;
                }
                break;
            case 3:
                if (outfitProcessUI != null)  
                {
                    outfitProcessMakeUI = GetUI(10) as OutfitProcessMakeUI;
                    outfitProcessUI.OpenUI(3);
                    UIbase = outfitProcessMakeUI;
                }
                break;
            case 4:
                if (outfitProcessUI != null)
                {
                    outfitProcessPrecisionUI = GetUI(8) as OutfitProcessPrecisionUI;
                    outfitProcessUI.OpenUI(4);
                    UIbase = outfitProcessPrecisionUI;
                }
                break;

            case 6:
                if (outfitGodProcessUI != null)
                {
                    outfitProcessUpgradeGodUI = GetUI(12) as OutfitProcessUpgradeGodUI;
                    outfitGodProcessUI.OpenUI(6);
                    UIbase = outfitProcessUpgradeGodUI;
                }
                break;
            case 7:
                if (outfitGodProcessUI != null)
                {
                    outfitProcessStrengthGodUI = GetUI(14) as OutfitProcessStrengthGodUI;
                    outfitGodProcessUI.OpenUI(7);
                    UIbase = outfitProcessStrengthGodUI;
                }
                break;
            case 8:
                if (outfitGodProcessUI != null)
                {
                    outfitProcessFlyGodUI = GetUI(17) as OutfitProcessFlyGodUI;
                    outfitGodProcessUI.OpenUI(8);
                    UIbase = outfitProcessFlyGodUI;
                }
                break;
        }


        // Main screens are read again after the switch, so the refresh below sees what is open
        // now.
        outfitProcessUI = GetOpennedUi(XBModuleDefine.DefineOutfitProcess.UI_MAIN) as OutfitProcessUI;
        if (outfitProcessUI != null) 
        {
            // Entries that are not OutfitProcessItem are skipped by the as cast.
            for (int i = 0; i < outfitProcessUI.outfitContainer.container.Count; i++) {
                OutfitProcessItem tmpItem = outfitProcessUI.outfitContainer.container.GetItem(i) as OutfitProcessItem;
                if (tmpItem != null) {
                    tmpItem.OnPointRefresh();
                }
            }
        }

        outfitGodProcessUI = GetOpennedUi(XBModuleDefine.DefineOutfitProcess.UI_MAIN_GOD) as OutfitGodProcessUI;
        if (outfitGodProcessUI != null)
        {
            for (int i = 0; i < outfitGodProcessUI.outfitContainer.container.Count; i++)
            {
                OutfitProcessItem tmpItem = outfitGodProcessUI.outfitContainer.container.GetItem(i) as OutfitProcessItem;
                if (tmpItem != null)
                {
                    tmpItem.OnPointRefresh();
                }
            }
        }

    }

    /// <summary>
    /// Closes the recorded panel and then clears the record; the next ProcessCustomCommand resets
    /// it to the strength panel.
    /// </summary>
    private void CloseUI_InModule() {
        if (UIbase != null) {
            CloseUI(UIbase);
        }

        UIbase = null;
    }
    /// <summary>
    /// Has to match the MODULE_ID that the list items pass to CallModule, or their commands never
    /// reach this dispatch.
    /// </summary>
    public override int ModuleID {

        get {
            return XBModuleDefine.DefineOutfitProcess.MODULE_ID;
        } 
    }

    public override string ModuleName {
        get {
            return "OutfitProcess";
        }
    }

    public override bool UnLoadWhenCloseAll {
        get {
            return true;
        }
    }
}
