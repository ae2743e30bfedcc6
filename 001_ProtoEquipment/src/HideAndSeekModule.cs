/// <summary>
/// Routes server-driven commands to the hide-and-seek windows and registers those windows under
/// numeric UI indices. ProcessCustomCommand picks a window by index with GetOpennedUi and returns
/// quietly if that window is not open. It then casts param to the response type the command carries
/// and calls the window's update method. Command 10 goes to the main panel at index 0; commands 3,
/// 4, 11 and 2 go to HideAndSeekUI at index 1. RegistUIs fixes the index-to-window mapping used
/// here.
/// </summary>
public class HideAndSeekModule : ASteinModuleBase
{
    public override int ModuleID
    {
        get
        {
            return XBModuleDefine.DefineHideAndSeek.MODULE_ID;
        }
    }

    public override string ModuleName
    {
        get
        {
            return "HideAndSeek";
        }
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            // This is the reply to the tips request from HideAndSeekMainUI.OnClickHelp;
            // RefreshHelp caches desc and opens the help window.
            case 10:
                {
                    HideAndSeekMainUI mainUI = GetOpennedUi(0) as HideAndSeekMainUI;
                    if (mainUI == null)
                        return;
                    ProtoHideAndSeek.C1891_HideAndSeekTipsRespMessage msg = param as ProtoHideAndSeek.C1891_HideAndSeekTipsRespMessage;
                    mainUI.RefreshHelp(msg.desc);
                }
                break;
            // Commands 3 and 4 both carry an event response. Command 3 shows a tip with its type,
            // content and seconds, while command 4 only closes the long tip and never reads the
            // message.
            case 3:
                {
                    HideAndSeekUI mainUI = GetOpennedUi(1) as HideAndSeekUI;
                    if (mainUI == null)
                        return;
                    ProtoHideAndSeek.C1895_HideAndSeekEventRespMessage msg = param as ProtoHideAndSeek.C1895_HideAndSeekEventRespMessage;
                    mainUI.ShowTips(msg.eventType, msg.content, msg.seconds);
                }
                break;
            case 4:
                {
                    HideAndSeekUI mainUI = GetOpennedUi(1) as HideAndSeekUI;
                    if (mainUI == null)
                        return;
                    ProtoHideAndSeek.C1895_HideAndSeekEventRespMessage msg = param as ProtoHideAndSeek.C1895_HideAndSeekEventRespMessage;
                    mainUI.CloseLongTips();
                }
                break;
            case 11:
                {
                    HideAndSeekUI mainUI = GetOpennedUi(1) as HideAndSeekUI;
                    if (mainUI == null)
                        return;
                    // Command 11 passes param through uncast, leaving its interpretation to
                    // HideAndSeekUI.Refresh.
                    mainUI.Refresh(param);
                }
                break;
            case 2:
                {
                    HideAndSeekUI mainUI = GetOpennedUi(1) as HideAndSeekUI;
                    if (mainUI == null)
                        return;
                    ProtoHideAndSeek.C1899_HideAndSeekNpcNumRespMessage msg = param as ProtoHideAndSeek.C1899_HideAndSeekNpcNumRespMessage;
                    // Only the NPC count, haveNpcNum, is forwarded from this response.
                    mainUI.UpdateNum(msg.haveNpcNum);
                }
                break;
        }
    }

    protected override void RegistUIs()
    {
        // These indices are the ones GetOpennedUi uses above: 0 is the main panel and 1 is the
        // in-game UI.
        RegistUI(new UIRegisttryData(0, "HideAndSeekMainUI", typeof(HideAndSeekMainUI), false));
        RegistUI(new UIRegisttryData(4, "HideAndSeekRankAwardUI", typeof(HideAndSeekRankAwardUI), false));
        RegistUI(new UIRegisttryData(3, "HideAndSeekReadyUI", typeof(HideAndSeekReadyUI), false));
        RegistUI(new UIRegisttryData(1, "HideAndSeekUI", typeof(HideAndSeekUI), false));
        RegistUI(new UIRegisttryData(2, "HideAndSeekResultUI", typeof(HideAndSeekResultUI), false));
    }
}
