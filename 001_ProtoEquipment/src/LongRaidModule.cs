/*
 * Registers five long-raid UIs under numeric slots and forwards three custom commands to the
 * matching UI. A command is applied only while its target UI is open, so a command that arrives
 * while that UI is closed is dropped. Each payload is cast with as, so a payload of another type
 * reaches the UI as null.
 */
using Albenor;
using Albenor.Commons.Network;
using UnityEngine;

public class LongRaidModule : ASteinModuleBase
{
	public override int ModuleID
	{
		get
		{
			return XBModuleDefine.DefineLongRaid.MODULE_ID;
		}
	}

	public override string ModuleName
	{
		get
		{
			return "LongRaid";
		}
	}

	/// <summary>
	/// Operation 1 goes to slot 1, operation 3 to slot 0 and operation 2 to slot 3; any other
	/// operation is ignored.
	/// </summary>
	public override void ProcessCustomCommand(int operation, object param)
	{
		switch (operation)
		{
		case 1:
			if (SteinModuleManager.GetInstance().IsOpen(ModuleID, 1))
			{
				var ui = GetOpennedUi(1) as LongRaidBattleInfoUI;

				if (ui != null)
				{
					ui.RecoveryHp();
				}
			}

			break;
		case 3:
			if (SteinModuleManager.GetInstance().IsOpen(ModuleID, 0))
			{
				var ui = GetOpennedUi(0) as LongRaidMianUI;

				if (ui != null)
				{
					ui.OnReward(param as ProtoExpedition.C1877_ExpeditionOtherRewardRespMessage);
				}
			}
			
			break;
		case 2:
			if (SteinModuleManager.GetInstance().IsOpen(ModuleID, 3))
			{
				var ui = GetOpennedUi(3) as LongRaidFightUI;

				if (ui != null)
				{
					ui.OnFight(param as ProtoExpedition.C1878_ExpeditionWayBattleResultRespMessage);
				}
			}
			break;
		}
	}

	protected override void RegistUIs()
	{
		RegistUI(new UIRegisttryData(0, "LongRaidMainUI", typeof(LongRaidMianUI))); // main
		RegistUI(new UIRegisttryData(1, "LongRaidBattleInfo", typeof(LongRaidBattleInfoUI))); // battle
		RegistUI(new UIRegisttryData(2, "LongRaidResult", typeof(LongRaidResultUI))); // result
		RegistUI(new UIRegisttryData(3, "LongRaidFightUI", typeof(LongRaidFightUI))); // fight
		RegistUI(new UIRegisttryData(4, "FellowInfo", typeof(LongRaidFellowInfoUI))); // info
    }
}
