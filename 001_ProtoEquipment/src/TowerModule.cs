/*
 * Defines the tower module: its id, its name, five panels registered under ids 0 to 4, and custom
 * commands that pass server data to the main tower panel. ProcessCustomCommand looks up panel 0
 * and hands it gate rewards for operation 10, panel info for 11 or fellow data for 12. If that
 * panel is not open, the data is dropped.
 */
using UnityEngine;
using System.Collections.Generic;
using Albenor.Commons;
using LormeZa;
using Albenor.Commons.Network;
using ProtoClimb;
public class TowerModule : ASteinModuleBase
{
	/// <summary>
	/// 模块ID
	/// </summary>	
	public override int ModuleID {
		get { return XBModuleDefine.DefineTower.MODULE_ID; }
	}

	/// <summary>
	/// 模块名称，与模块定义名称对应
	/// </summary>
	public override string ModuleName {
		get { return "Tower"; }
	}

	public override void ProcessCustomCommand (int operation, object param)
	{
		// Looked up once for every operation. Unknown operation codes do nothing.
		TowerUI tUi = GetOpennedUi(0) as TowerUI;

		switch (operation) 
		{
			case 10:
				List<ProtoClimb.RewardItem> tItems = param as List<ProtoClimb.RewardItem>;
				if (tUi != null)
				{
					tUi.RefreshGates(tItems);
				}			
				break;
			
			case 11:
				PanelItem tPanelItem = param as PanelItem;
				if (tUi != null)
				{
					tUi.RefreshInfo(tPanelItem);
				}
				break;
			
			case 12:
				RightItem tRightItem = param as RightItem;
				if (tUi != null)
				{
					tUi.RefreshFellow(tRightItem);
				}
				break;
		}
	}
	
	/// <summary>
	/// 注册本模块包含的界面
	/// </summary>		
	protected override void RegistUIs()
	{
		// The first number is the panel id. TowerSweepResultUI and TowerSweepUI refer to TowerUI
		// by id 0.
		RegistUI(new UIRegisttryData(0, "TowerUI", typeof(TowerUI), false));
		RegistUI(new UIRegisttryData(1, "TowerResultUI", typeof(TowerResultUI), false));
		RegistUI(new UIRegisttryData(2, "TowerSweepUI", typeof(TowerSweepUI), false));
		RegistUI(new UIRegisttryData(3, "TowerSweepResultUI", typeof(TowerSweepResultUI), false));
		RegistUI(new UIRegisttryData(4, "TowerGateAwardUI", typeof(TowerGateAwardUI), false));
	}
}
