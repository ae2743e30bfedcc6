/*
 * Registers the four guild-site battle UIs at indices 0 to 3 and routes custom commands to
 * whichever of them is open. Operation 10 passes reward data to RefreshAward on the main UI at
 * index 0. Operations 11 and 12 pass data to RefreshRank and RefreshDps on the in-battle UI at
 * index 1. A command whose UI is not open, or any other operation number, is dropped.
 */
using UnityEngine;

public class UnionResPointFightModule : ASteinModuleBase
{
	public override void ProcessCustomCommand(int operation, object param)
	{
		switch (operation)
		{
		case 10:
		{
			UnionResPointFightMainUI unionResPointFightMainUI = base.GetOpennedUi(0) as UnionResPointFightMainUI;
			if (unionResPointFightMainUI != null)
			{
				unionResPointFightMainUI.RefreshAward(param);
			}
			break;
		}
		case 11:
		{
			UnionResPointFightUI unionResPointFightUI = base.GetOpennedUi(1) as UnionResPointFightUI;
			if (unionResPointFightUI != null)
			{
				unionResPointFightUI.RefreshRank(param);
			}
			break;
		}
		case 12:
		{
			UnionResPointFightUI unionResPointFightUI2 = base.GetOpennedUi(1) as UnionResPointFightUI;
			if (unionResPointFightUI2 != null)
			{
				unionResPointFightUI2.RefreshDps(param);
			}
			break;
		}
		}
	}

	protected override void RegistUIs()
	{
		// These indices are the ones GetOpennedUi uses in ProcessCustomCommand, so changing one
		// means changing both.
		base.RegistUI(new UIRegisttryData(0, "UnionResPointFightMainUI", typeof(UnionResPointFightMainUI), false));
		base.RegistUI(new UIRegisttryData(1, "UnionResPointFightInBattleUI", typeof(UnionResPointFightUI), false));
		base.RegistUI(new UIRegisttryData(2, "UnionResPointFightResultUI", typeof(UnionResPointFightResultUI), false));
		base.RegistUI(new UIRegisttryData(3, "UnionResPointFightResultUI2", typeof(UnionResPointFightResultUI2), false));
	}

	public override int ModuleID
	{
		get
		{
			return XBModuleDefine.DefineUnionResPointFight.MODULE_ID;
		}
	}

	public override string ModuleName
	{
		get
		{
			return "UnionResPointFight";
		}
	}
}
