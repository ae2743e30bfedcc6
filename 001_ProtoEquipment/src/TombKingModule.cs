/// <summary>
/// Registers the TombKing screens under numeric slots and routes custom commands to whichever of
/// them are open. Start and cancel of matching go to the main UI in slot 0. If that UI is closed,
/// the match time is kept in TombKingData instead. Rank updates go to the final rank UI in slot 11,
/// and rank and score updates go to TombKingUI in slot 2. A command is dropped when its target UI
/// is not open.
/// </summary>
public class TombKingModule : ASteinModuleBase
{
    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineTombKing.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "TombKing";
        }
    }

    /// <summary>
    /// The main UI is looked up once for every operation, although only operations 10 and 11 use
    /// it. Unknown operations, and operation 12, do nothing.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        var mainUI = GetOpennedUi(0) as TombKingMainUI;
        switch (operation)
        {
            case 10:
                {
                    // Operation 10 hands applySecond to the open main UI. If no main UI is open,
                    // the value is saved as mMatchTime in TombKingData instead.
                    var applyResp = param as ProtoApply.C0140_ApplyRespMessage;
                    if (mainUI != null)
                    {
                        mainUI.StartMatch(applyResp.applySecond);
                    }
                    else
                    {
                        TombKingData.GetInstance().mMatchTime = applyResp.applySecond;
                    }
                    break;
                }
            case 11:
                {
                    if (mainUI != null)
                    {
                        mainUI.CancelMatch(param);
                    }
                    // Operation 11 always resets mMatchTime to zero, whether or not the main UI
                    // was open to cancel the match.
                    TombKingData.GetInstance().mMatchTime = 0;
                    break;
                }
            case 13:
                {
                    var finalRankUI = GetOpennedUi(11) as TombKingFinalRankUI;
                    if (finalRankUI != null)
                    {
                        finalRankUI.Refresh(param);
                    }
                    break;
                }
            case 14:
                {
                    // Operations 14 and 15 both target slot 2, which is registered below as
                    // TombKingUI. One refreshes the whole rank list, and the other refreshes only
                    // the score line.
                    var rankUI = GetOpennedUi(2) as TombKingUI;
                    if (rankUI != null)
                    {
                        rankUI.Refresh(param);
                    }
                    break;
                }
            case 15:
                {
                    var killUI = GetOpennedUi(2) as TombKingUI;
                    if (killUI != null)
                    {
                        killUI.RefreshKill(param);
                    }
                    break;
                }
            case 12:
                {
                    break;
                }
        }
    }

    /// <summary>
    /// The numbers given here are the slots that GetOpennedUi looks up in ProcessCustomCommand. For
    /// example, slot 11 is TombKingFinalRankUI.
    /// </summary>
    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(0, "TombKingMainUI", typeof(TombKingMainUI), false));
        RegistUI(new UIRegisttryData(5, "TombKing1V1MatchUI", typeof(TombKing1V1MatchUI), false));
        RegistUI(new UIRegisttryData(6, "TombKing1V1UI", typeof(TombKing1V1UI), false));
        RegistUI(new UIRegisttryData(7, "TombKing1V1ResultUI", typeof(TombKing1V1ResultUI), false));
        RegistUI(new UIRegisttryData(2, "TombKingUI", typeof(TombKingUI), false));
        RegistUI(new UIRegisttryData(8, "TombKingResultUI", typeof(TombKingResultUI), false));
        RegistUI(new UIRegisttryData(9, "TombKingHistoryUI", typeof(TombKingHistoryUI), false));
        RegistUI(new UIRegisttryData(10, "TombKingAwardUI", typeof(TombKingAwardUI), false));
        RegistUI(new UIRegisttryData(11, "TombKingFinalRankUI", typeof(TombKingFinalRankUI), false));
        RegistUI(new UIRegisttryData(12, "TombKingPreResultUI", typeof(TombKingPreResultUI), false));
    }
}
