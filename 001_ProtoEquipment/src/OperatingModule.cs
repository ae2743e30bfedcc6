/*
 * Routes numbered custom commands to whichever of this module's registered windows are open, and
 * registers those windows by UI id. Most command cases look up one or more windows by id, cast
 * each with `as`, and forward param only when the cast result is non-null. A command for a window
 * that isn't found is dropped without effect. Two cases close groups of windows instead. RegistUIs
 * binds each UI id to a prefab name and type, and ModuleID returns the id passed to every CloseUI
 * call here.
 */
using ProtoMarket;
using ProtoCommon;
using UnityEngine;
public class OperatingModule : ASteinModuleBase
{
    /// <summary>
    /// operation selects the case and param is passed through untyped, so each receiving method
    /// decides how to read it. An operation value with no case falls to default and does nothing.
    /// The operation number often differs from the UI id it targets; operation 64, for example,
    /// reaches UI 62.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            // Closes this module's windows one id at a time in a fixed list. Ids 1, 14, 60, 65,
            // 69, 70 and 74 are not in the list, so those windows stay open. A newly registered
            // window is closed here only if its id is added.
            case 20:
                {
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 3, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 4, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 5, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 6, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 7, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 8, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 9, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 10, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 11, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 12, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 15, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 16, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 61, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 62, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 63, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 64, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 66, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 71, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 72, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 73, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 75, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 76, null);
                    // The main window of the separate lucky-draw module is closed only after
                    // IsOpen reports it open. None of the surrounding CloseUI calls are guarded
                    // this way.
                    if (SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineLuckyDraw.MODULE_ID, XBModuleDefine.DefineLuckyDraw.UI_MAIN))
                    {
                        SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineLuckyDraw.MODULE_ID, XBModuleDefine.DefineLuckyDraw.UI_MAIN, null);
                    }
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 100, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 110, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 77, null);
                    break;
                }
            // Forwards param to ClearRed on the main window, UI 1.
            case 21:
                {
                    OperatingUI operatingUI = base.GetOpennedUi(1) as OperatingUI;
                    if (operatingUI != null)
                    {
                        operatingUI.ClearRed(param);
                    }
                    break;
                }
            // The same param refreshes the windows at 1, 70 and 60. Each is checked on its own, so
            // any open subset gets the update and the closed ones are skipped.
            case 22:
                {
                    OperatingUI operatingUI2 = base.GetOpennedUi(1) as OperatingUI;
                    if (operatingUI2 != null)
                    {
                        operatingUI2.RefreshInfo(param);
                    }
                    FriendsRecallMainUI friendsRecallMainUI = base.GetOpennedUi(70) as FriendsRecallMainUI;
                    if (friendsRecallMainUI != null)
                    {
                        friendsRecallMainUI.RefreshInfo(param);
                    }
                    LimitActivityUI limitActivityUI = base.GetOpennedUi(60) as LimitActivityUI;
                    if (limitActivityUI != null)
                    {
                        limitActivityUI.RefreshInfo(param);
                    }
                    break;
                }
            // Operations 30 and 38 both target the fund window at UI 4. This one passes param to
            // RefreshGetted, while 38 calls RefreshBuySuccess with no argument.
            case 30:
                {
                    OperatingFundUI operatingFundUI = base.GetOpennedUi(4) as OperatingFundUI;
                    if (operatingFundUI != null)
                    {
                        operatingFundUI.RefreshGetted(param);
                    }
                    break;
                }
            case 31:
                {
                    OperatingExchangeUI operatingExchangeUI = base.GetOpennedUi(6) as OperatingExchangeUI;
                    if (operatingExchangeUI != null)
                    {
                        operatingExchangeUI.RefreshExchange(param);
                    }
                    break;
                }
            // Refreshes UI 5 and the recall-award window at 71 with the same param.
            case 32:
                {
                    OperatingTargetUI operatingTargetUI = base.GetOpennedUi(5) as OperatingTargetUI;
                    if (operatingTargetUI != null)
                    {
                        operatingTargetUI.RefreshGetted(param);
                    }
                    RecallAwardUI recallAwardUI = base.GetOpennedUi(71) as RecallAwardUI;
                    if (recallAwardUI != null)
                    {
                        recallAwardUI.RefreshGetted(param);
                    }
                    break;
                }
            case 33:
                {
                    OperatingShopUI operatingShopUI = base.GetOpennedUi(7) as OperatingShopUI;
                    if (operatingShopUI != null)
                    {
                        operatingShopUI.RefreshBuy(param);
                    }
                    break;
                }
            // Operation 34 targets the month-card window at UI 3.
            case 34:
                {
                    OperatingMonthCardUI operatingMonthCardUI = base.GetOpennedUi(3) as OperatingMonthCardUI;
                    if (operatingMonthCardUI != null)
                    {
                        operatingMonthCardUI.RefreshAward(param);
                    }
                    break;
                }
            // param is ignored here; RefreshGetted on UI 9 takes no argument.
            case 35:
                {
                    OperatingGetBackUI operatingGetBackUI = base.GetOpennedUi(9) as OperatingGetBackUI;
                    if (operatingGetBackUI != null)
                    {
                        operatingGetBackUI.RefreshGetted();
                    }
                    break;
                }
            // Both sign windows, UI 10 and UI 15, receive the same param.
            case 36:
                {
                    OperatingSignUI operatingSignUI = base.GetOpennedUi(10) as OperatingSignUI;
                    if (operatingSignUI != null)
                    {
                        operatingSignUI.RefreshGetted(param);
                    }
                    OperatingSign2UI operatingSign2UI = base.GetOpennedUi(15) as OperatingSign2UI;
                    if (operatingSign2UI != null)
                    {
                        operatingSign2UI.RefreshGetted(param);
                    }
                    break;
                }
            // Refreshes UI 11 and UI 72. UI 72 is registered as RecallAwardUI_GO, not the
            // RecallAwardUI that operation 32 reaches at 71.
            case 37:
                {
                    OperatingGoalUI operatingGoalUI = base.GetOpennedUi(11) as OperatingGoalUI;
                    if (operatingGoalUI != null)
                    {
                        operatingGoalUI.RefreshGetted(param);
                    }
                    RecallAwardUI_GO recallAwardUI_GO = base.GetOpennedUi(72) as RecallAwardUI_GO;
                    if (recallAwardUI_GO != null)
                    {
                        recallAwardUI_GO.RefreshGetted(param);
                    }
                    break;
                }
            // Takes no param; only notifies the fund window that a purchase succeeded.
            case 38:
                {
                    OperatingFundUI operatingFundUI2 = base.GetOpennedUi(4) as OperatingFundUI;
                    if (operatingFundUI2 != null)
                    {
                        operatingFundUI2.RefreshBuySuccess();
                    }
                    break;
                }
            case 39:
                {
                    OperatingRechargeUI operatingRechargeUI = base.GetOpennedUi(12) as OperatingRechargeUI;
                    if (operatingRechargeUI != null)
                    {
                        operatingRechargeUI.RefreshGetted(param);
                    }
                    break;
                }
            // Closes only the limited-activity group: 61 to 64, 66, 69, 100 and 110. The hub at 60
            // and the goal window at 65 stay open. Ids 1 to 16, 71 to 77 and the lucky-draw module
            // stay open too. Id 69 is closed here, though operation 20 does not close it.
            case 60:
                {
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 61, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 62, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 63, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 64, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 66, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 69, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 100, null);
                    SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.DefineOperating.MODULE_ID, 110, null);
                    break;
                }
            // LimitActivityUI is looked up at both 60 and 68. Each one found gets ClearRed with
            // the same param.
            case 65:
                {
                    LimitActivityUI limitActivityUI2 = base.GetOpennedUi(60) as LimitActivityUI;
                    if (limitActivityUI2 != null)
                    {
                        limitActivityUI2.ClearRed(param);
                    }
                    LimitActivityUI limitActivityUI3 = base.GetOpennedUi(68) as LimitActivityUI;
                    if (limitActivityUI3 != null)
                    {
                        limitActivityUI3.ClearRed(param);
                    }
                    break;
                }
            // Here the operation number equals the UI id, 61. param is ignored.
            case 61:
                {
                    LimitActivityRechargeBigGiftUI limitActivityRechargeBigGiftUI = base.GetOpennedUi(61) as LimitActivityRechargeBigGiftUI;
                    if (limitActivityRechargeBigGiftUI != null)
                    {
                        limitActivityRechargeBigGiftUI.RefreshGetAward();
                    }
                    break;
                }
            // Operation 64 starts the raffle on UI 62, passing param through.
            case 64:
                {
                    LimitActivityRaffleUI limitActivityRaffleUI = base.GetOpennedUi(62) as LimitActivityRaffleUI;
                    if (limitActivityRaffleUI != null)
                    {
                        limitActivityRaffleUI.StartRaffle(param);
                    }
                    break;
                }
            // Looks up UI 63 through the module manager with this module's id rather than through
            // base.GetOpennedUi.
            case 62:
                {
                    LimitActivityReachUI limitActivityReachUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineOperating.MODULE_ID, 63) as LimitActivityReachUI;
                    if (limitActivityReachUI != null)
                    {
                        // param must be a C2834_MarketMultiTargetRewardRespMessage. With any other
                        // type or null, `as` yields null and reading condValue throws
                        // NullReferenceException. Only condValue reaches the window.
                        C2834_MarketMultiTargetRewardRespMessage c2834_MarketMultiTargetRewardRespMessage = param as C2834_MarketMultiTargetRewardRespMessage;
                        limitActivityReachUI.RefreshGetted(c2834_MarketMultiTargetRewardRespMessage.condValue);
                    }
                    break;
                }
            case 66:
                {
                    // Operation 66 targets UI 65, again looked up through the module manager.
                    LimitActivityGoalUI limitActivityGoalUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineOperating.MODULE_ID, 65) as LimitActivityGoalUI;
                    if (limitActivityGoalUI != null)
                    {
                        // Only condId from a C2832_MarketGoalRewardRespMessage is forwarded. A
                        // param of another type makes the cast null and the member read throws.
                        C2832_MarketGoalRewardRespMessage c2832_MarketGoalRewardRespMessage = param as C2832_MarketGoalRewardRespMessage;
                        limitActivityGoalUI.RefreshGetted(c2832_MarketGoalRewardRespMessage.condId);
                    }
                    break;
                }
            // Only UI 66 is refreshed. UI 69 is registered with the same LimitActivityExchangeUI
            // type but is not looked up here.
            case 67:
                {
                    LimitActivityExchangeUI limitActivityExchangeUI = base.GetOpennedUi(66) as LimitActivityExchangeUI;
                    if (limitActivityExchangeUI != null)
                    {
                        limitActivityExchangeUI.RefreshExchange(param);
                    }
                    break;
                }
            case 68:
                {
                    LimitActivityUI limitActivityUI4 = base.GetOpennedUi(60) as LimitActivityUI;
                    if (limitActivityUI4 != null)
                    {
                        // param is cast with `as`, so anything that isn't a ShapeItem reaches
                        // Load3DCharacter as null instead of throwing here.
                        limitActivityUI4.Load3DCharacter(param as ShapeItem);
                    }
                    break;
                }
            case 82:
                {
                    FriendsRecallMainUI friendsRecallMainUI2 = base.GetOpennedUi(70) as FriendsRecallMainUI;
                    if (friendsRecallMainUI2 != null)
                    {
                        // An unboxing cast: param must be a boxed int. Null throws
                        // NullReferenceException and any other type throws InvalidCastException.
                        friendsRecallMainUI2.RefreshRewardTable((int)param);
                    }
                    break;
                }
            // Operations 83 to 86 all target the treasure-hunt window at UI 73 and differ only in
            // which of its methods receives param.
            case 83:
                {
                    LimitActivityTreasureHuntUI limitActivityTreasureHuntUI = base.GetOpennedUi(73) as LimitActivityTreasureHuntUI;
                    if (limitActivityTreasureHuntUI != null)
                    {
                        limitActivityTreasureHuntUI.GetGoodsInfo(param);
                    }
                    break;
                }
            case 84:
                {
                    LimitActivityTreasureHuntUI limitActivityTreasureHuntUI2 = base.GetOpennedUi(73) as LimitActivityTreasureHuntUI;
                    if (limitActivityTreasureHuntUI2 != null)
                    {
                        limitActivityTreasureHuntUI2.LockGoodsItem(param);
                    }
                    break;
                }
            case 85:
                {
                    LimitActivityTreasureHuntUI limitActivityTreasureHuntUI3 = base.GetOpennedUi(73) as LimitActivityTreasureHuntUI;
                    if (limitActivityTreasureHuntUI3 != null)
                    {
                        limitActivityTreasureHuntUI3.PlayAnimation(param);
                    }
                    break;
                }
            case 86:
                {
                    LimitActivityTreasureHuntUI limitActivityTreasureHuntUI4 = base.GetOpennedUi(73) as LimitActivityTreasureHuntUI;
                    if (limitActivityTreasureHuntUI4 != null)
                    {
                        limitActivityTreasureHuntUI4.XunBaoDone(param);
                    }
                    break;
                }
            // Shows goods on the ranking window at UI 74 only. UI 64 is registered with the same
            // prefab name and type, but this case does not look it up.
            case 87:
                {
                    LimitActivityRankingUI limitActivityRankingUI = base.GetOpennedUi(74) as LimitActivityRankingUI;
                    if (limitActivityRankingUI != null)
                    {
                        limitActivityRankingUI.GoodsItemShow(param);
                    }
                    break;
                }
            // Here the operation number equals the UI id, 75.
            case 75:
                {
                    OperatingFlashSale operatingFlashSale = base.GetOpennedUi(75) as OperatingFlashSale;
                    if (operatingFlashSale != null)
                    {
                        operatingFlashSale.RefreshBuyGoodsInfo(param);
                    }
                    break;
                }
            // Operations 89, 90 and 91 forward param to three callbacks on the lucky-flop window
            // at UI 76. OperatingLuckyFlopItem reads the same id to find its owning window.
            case 89:
                {
                    OperatingLuckyFlopUI operatingLuckyFlopUI = base.GetOpennedUi(76) as OperatingLuckyFlopUI;
                    if (operatingLuckyFlopUI != null)
                    {
                        operatingLuckyFlopUI.RefreeInfoCallback(param);
                    }
                    break;
                }
            case 90:
                {
                    OperatingLuckyFlopUI operatingLuckyFlopUI2 = base.GetOpennedUi(76) as OperatingLuckyFlopUI;
                    if (operatingLuckyFlopUI2 != null)
                    {
                        operatingLuckyFlopUI2.PrepareInfoCallback(param);
                    }
                    break;
                }
            case 91:
                {
                    OperatingLuckyFlopUI operatingLuckyFlopUI3 = base.GetOpennedUi(76) as OperatingLuckyFlopUI;
                    if (operatingLuckyFlopUI3 != null)
                    {
                        operatingLuckyFlopUI3.DoneInfoCallback(param);
                    }
                    break;
                }
            // Operations 111 and 112 both target UI 110 and update different parts of it with
            // param.
            case 111:
                {
                    CallStoneUI callStoneUI = base.GetOpennedUi(110) as CallStoneUI;
                    if (callStoneUI != null)
                    {
                        callStoneUI.UpdateConditionState(param);
                    }
                    break;
                }
            case 112:
                {
                    CallStoneUI callStoneUI2 = base.GetOpennedUi(110) as CallStoneUI;
                    if (callStoneUI2 != null)
                    {
                        callStoneUI2.UpdateProgressAwardState(param);
                    }
                    break;
                }
            // Passes the newest purchase message in param to UI 77.
            case 92:
                {
                    OperatingNewPreferential operatingNewPreferential = base.GetOpennedUi(77) as OperatingNewPreferential;
                    if (operatingNewPreferential != null)
                    {
                        operatingNewPreferential.UpdateNewestBuyMessage(param);
                    }
                    break;
                }
            default:
                break;
        }
    }

    /// <summary>
    /// Each entry binds a UI id to a prefab name and a window type, and every GetOpennedUi and
    /// CloseUI id in ProcessCustomCommand refers to these. The same type appears under two ids in
    /// some entries: LimitActivityExchangeUI at 66 and 69, and LimitActivityRankingUI at 64 and 74.
    /// The prefab name RecallAwardUI is also used for both 71 and 72.
    /// </summary>
    protected override void RegistUIs()
    {
        this.RegistUI(new UIRegisttryData(1, "OperatingUI", typeof(OperatingUI), false));
        this.RegistUI(new UIRegisttryData(3, "OperatingMonthCardUI", typeof(OperatingMonthCardUI), false));
        this.RegistUI(new UIRegisttryData(4, "OperatingFundUI", typeof(OperatingFundUI), false));
        this.RegistUI(new UIRegisttryData(5, "OperatingTargetUI", typeof(OperatingTargetUI), false));
        this.RegistUI(new UIRegisttryData(6, "OperatingExchangeUI", typeof(OperatingExchangeUI), false));
        this.RegistUI(new UIRegisttryData(7, "OperatingShopUI", typeof(OperatingShopUI), false));
        this.RegistUI(new UIRegisttryData(8, "OperatingRechargeGiftUI", typeof(OperatingRechargeGiftUI), false));
        this.RegistUI(new UIRegisttryData(9, "OperatingGetBackUI", typeof(OperatingGetBackUI), false));
        this.RegistUI(new UIRegisttryData(10, "OperatingSignUI", typeof(OperatingSignUI), false));
        this.RegistUI(new UIRegisttryData(11, "OperatingGoalUI", typeof(OperatingGoalUI), false));
        this.RegistUI(new UIRegisttryData(12, "OperatingRechargeUI", typeof(OperatingRechargeUI), false));
        this.RegistUI(new UIRegisttryData(14, "ThemeActivities", typeof(ThemeActicties), false));
        this.RegistUI(new UIRegisttryData(15, "OperatingSign2UI", typeof(OperatingSign2UI), false));
        this.RegistUI(new UIRegisttryData(16, "OperatingDropMoreUI", typeof(OperatingDropMoreUI), false));
        this.RegistUI(new UIRegisttryData(60, "LimitActivityUI", typeof(LimitActivityUI), false));
        this.RegistUI(new UIRegisttryData(61, "LimitActivityRechargeBigGift", typeof(LimitActivityRechargeBigGiftUI), false));
        this.RegistUI(new UIRegisttryData(62, "LimitActivityRaffle", typeof(LimitActivityRaffleUI), false));
        this.RegistUI(new UIRegisttryData(63, "LimitActivityReach", typeof(LimitActivityReachUI), false));
        this.RegistUI(new UIRegisttryData(64, "LimitActivityRanking", typeof(LimitActivityRankingUI), false));
        this.RegistUI(new UIRegisttryData(65, "LimitActivityGoal", typeof(LimitActivityGoalUI), false));
        this.RegistUI(new UIRegisttryData(66, "LimitActivityExchange", typeof(LimitActivityExchangeUI), false));
        this.RegistUI(new UIRegisttryData(69, "LimitActivityExchangeBox", typeof(LimitActivityExchangeUI), false));
        this.RegistUI(new UIRegisttryData(70, "FriendsRecallMainUI", typeof(FriendsRecallMainUI), false));
        this.RegistUI(new UIRegisttryData(71, "RecallAwardUI", typeof(RecallAwardUI), false));
        this.RegistUI(new UIRegisttryData(72, "RecallAwardUI", typeof(RecallAwardUI_GO), false));
        this.RegistUI(new UIRegisttryData(73, "TreasureHunt", typeof(LimitActivityTreasureHuntUI), false));
        this.RegistUI(new UIRegisttryData(75, "OperatingFlashSale", typeof(OperatingFlashSale), false));
        this.RegistUI(new UIRegisttryData(74, "LimitActivityRanking", typeof(LimitActivityRankingUI), false));
        this.RegistUI(new UIRegisttryData(76, "OperatingLuckyFlopUI", typeof(OperatingLuckyFlopUI), false));
        this.RegistUI(new UIRegisttryData(77, "OperatingNewPreferential", typeof(OperatingNewPreferential), false));
        this.RegistUI(new UIRegisttryData(100, "UnionRedEnvelopeUI", typeof(UnionRedEnvelopeUI), false));
        this.RegistUI(new UIRegisttryData(110, "CallStoneUI", typeof(CallStoneUI), false));
    }

    /// <summary>
    /// Returns the same MODULE_ID constant that the CloseUI calls above use and that
    /// OperatingLuckyFlopItem stores as its _moduleId.
    /// </summary>
    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineOperating.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            // The module name is a fixed string, unlike ModuleID, which comes from the shared
            // definitions.
            return "Operating";
        }
    }
}
