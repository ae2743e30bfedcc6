/*
 * Server answers come in through ProcessCustomCommand, which finds the open turntable once and
 * then routes each operation to it or opens a screen. Requests go out through static Send helpers
 * that wrap a message in a numbered notification. The public fields and isOpen hold the state that
 * the turntable and other code share through the module.
 */
using System.Collections.Generic;
using Albenor.Commons.Network;
using ProtoLottery;

/// <summary>
/// Module 51: the lottery turntable (UITurnTable), its rank-reward list and its rules. It keeps the
/// panel data and draw options the turntable reads, sends the turntable's requests, and hands the
/// server's answers (operations 1-4, from GameMainManager) to the screens.
/// </summary>
public class LuckyDrawModule : ASteinModuleBase
{
    /// <summary>Cleared when the turntable closes.</summary>
    public static bool isOpen;

    public C0935_LotteryPanelRespMessage PanelData;

    /// <summary>[0] is the single draw and [1] the multi draw.</summary>
    public List<LotteryOptionItem> optionItems = new List<LotteryOptionItem>();

    protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineLuckyDraw.UI_MAIN, "UITurnTable", typeof(UITurnTable)));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineLuckyDraw.Open_Reward, "UITTRewardPanel", typeof(UITTRewardPanel)));
    }

    public override void ProcessCustomCommand(int operation, object param)
    {
        // Null when the turntable is not open, so Ser_Lottery and Ser_TurnTableDone answers are
        // dropped in that case.
        UITurnTable table = GetOpennedUi(XBModuleDefine.DefineLuckyDraw.UI_MAIN) as UITurnTable;
        switch (operation)
        {
            case XBModuleDefine.DefineLuckyDraw.Ser_Lottery:
                if (table != null)
                {
                    table.Lottery(param as C0939_LotteryPrepareRespMessage);
                }
                break;
            case XBModuleDefine.DefineLuckyDraw.Open_Reward:
                // Open_Reward is both this operation and the reward panel's UI id, so the server's
                // param goes straight to that registered panel.
                OpenUI(XBModuleDefine.DefineLuckyDraw.Open_Reward, param);
                break;
            case XBModuleDefine.DefineLuckyDraw.UI_HELP:
                // Opens the help module's screen, not one of this module's, with a title from the
                // language data and the rule response.
                SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, XBModuleDefine.DefineHelp.UI_MAIN, new HelpData(ManualLangCommon.GetString(319), param as C0937_LotteryRuleRespMessage));
                break;
            case XBModuleDefine.DefineLuckyDraw.Ser_TurnTableDone:
                if (table != null)
                {
                    table.Refresh();
                }
                break;
        }
    }

    public static void SendLotteryOne(int lotteryId)
    {
        // A single draw is a multi draw with times 1.
        SendLotteryMore(lotteryId, 1);
    }

    public static void SendLotteryMore(int lotteryId, int times)
    {
        C0939_LotteryPrepareReqMessage msg = new C0939_LotteryPrepareReqMessage();
        msg.lotteryId = lotteryId;
        msg.times = times;
        // Each command number matches its message's prefix; for example, C0939 goes out as 939.
        Send(939, msg);
    }

    public static void SendLotteryDone()
    {
        // The done request carries no fields.
        Send(936, new C0936_LotteryDoneReqMessage());
    }

    public static void SendLotteryRule(int lotteryId)
    {
        C0937_LotteryRuleReqMessage msg = new C0937_LotteryRuleReqMessage();
        msg.lotteryId = lotteryId;
        Send(937, msg);
    }

    public static void SendLotteryReward(int lotteryId)
    {
        C0938_LotteryRewardReqMessage msg = new C0938_LotteryRewardReqMessage();
        msg.lotteryId = lotteryId;
        Send(938, msg);
    }

    private static void Send(int command, object msg)
    {
        // The data has to be set on the notification before it is sent.
        Notification req = GameServerHelper.GetInstance().GetMessage(command);
        req.SetData(msg);
        GameServerHelper.GetInstance().SendMessage(req);
    }

    public override int ModuleID { get { return XBModuleDefine.DefineLuckyDraw.MODULE_ID; } }

    public override string ModuleName { get { return "LuckyDraw"; } }
}
