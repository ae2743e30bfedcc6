/*
 * Registers the asynchronous arena screens under numeric UI ids and forwards custom commands to
 * the open main screen. The other arena screens open or look up ids 0, 3 and 7 from this table.
 */
using ProtoAsyncArena;

public class AsynchronousArenaModule : ASteinModuleBase
{
	public override string ModuleName
	{
		get
		{
			return "AsynchronousArena";
		}
	}

	public override int ModuleID
	{
		get
		{
			return XBModuleDefine.DefineAsynchronousArena.MODULE_ID;
		}
	}

	public AsynchronousArenaModule()
	{
	}

	protected override void RegistUIs()
	{
		// The numeric id, not the order of registration, is what the GetOpennedUi, OpenUI and
		// CloseUI calls use.
		this.RegistUI(new UIRegisttryData(0, "AsynchronousArenaMainUI", typeof(AsynchronousArenaMainUI), false));
		this.RegistUI(new UIRegisttryData(1, "AsynchronousArenaRankUI", typeof(AsynchronousArenaRankUI), false));
		this.RegistUI(new UIRegisttryData(5, "AsyArenaHighestRankingUI", typeof(AsynchronousArenaHighestRankUI), false));
		this.RegistUI(new UIRegisttryData(3, "AsyArenaResultUI", typeof(ArenaResultUI), false));
		this.RegistUI(new UIRegisttryData(2, "AsynchronousArenaEveryDayRewardUI", typeof(AsynchronousArenaEveryDayRewardUI), false));
		this.RegistUI(new UIRegisttryData(7, "AsynchronousArenaBuyNumTipUI", typeof(AsynchronousArenaBuyNumTipUI), false));
		this.RegistUI(new UIRegisttryData(9, "AsynchronousArenaCountDownUI", typeof(AsynchronousArenaCountDownUI), false));
	}

	public override void ProcessCustomCommand(int operation, object param)
	{
		// Commands 6 and 7 go to the main screen and are ignored if it is not open. Command 6
		// replaces opponents after a refresh, and command 7 updates the challenge count after a
		// purchase.
		AsynchronousArenaMainUI opennedUi = base.GetOpennedUi(0) as AsynchronousArenaMainUI;
		if (opennedUi == null)
		{
			return;
		}
		switch (operation)
		{
		case 6:
			opennedUi.UpdateOpponentRobots(param as C0413_AsyncArenaRefRespMessage);
			break;
		case 7:
			// A param of another type arrives as null, which RefreshChallengeNum ignores.
			opennedUi.RefreshChallengeNum(param as C0416_AsyncArenaBuyNumRespMessage);
			break;
		}
	}
}
