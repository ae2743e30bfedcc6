/*
 * Registers this module's id and name and two UIs: index 0 for the tower panel and index 1 for the
 * result panel. ProcessCustomCommand has an empty body, so any command sent to it does nothing.
 */
using LormeZa;
using UnityEngine;
using Albenor.Commons.Network;

public class HeartTowerModule : ASteinModuleBase {
	#region implemented abstract members of ASteinModuleBase

	public override int ModuleID {
		get {
			return XBModuleDefine.DefineHeartTower.MODULE_ID;
		}
	}

	public override string ModuleName {
		get {
			return "HeartTower";
		}
	}

	public override void ProcessCustomCommand(int operation, object param)
	{

	}

	protected override void RegistUIs ()
	{
		RegistUI(new UIRegisttryData(0, "HeartTowerUI", typeof(HeartTowerUI)));
		RegistUI(new UIRegisttryData(1, "HeartTowerResultUI", typeof(HeartTowerResultUI)));
	}

	#endregion

}
