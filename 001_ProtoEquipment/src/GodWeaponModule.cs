/*
 * Routes server replies for the god weapon feature to whichever of its three registered screens is
 * open: slot 0 is the main screen, 1 the shape screen and 2 the bless screen. ProcessCustomCommand
 * looks up all three screens before switching on the operation code. Each case passes the param,
 * cast to its response type, to the matching screen's handler, and does nothing when that screen
 * is not open. Only operation 15 opens a missing screen itself, the bless screen.
 */
using UnityEngine;
using Albenor.Commons.Network;

public class GodWeaponModule : ASteinModuleBase
{
	public override int ModuleID
	{
		get
		{
			return XBModuleDefine.DefineGodWeapon.MODULE_ID;
		}
	}

	public override string ModuleName
	{
		get
		{
			return "GodWeapon";
		}
	}

	public override void ProcessCustomCommand(int operation, object param)
	{
		// The lookups run once, before the switch, so a screen opened inside case 15 is reached
		// only through the reassigned local blessUI.
		GodWeaponMainUI mainUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineGodWeapon.MODULE_ID, 0) as GodWeaponMainUI;
		GodWeaponShapeUI shapeUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineGodWeapon.MODULE_ID, 1) as GodWeaponShapeUI;
		GodWeaponBlessUI blessUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineGodWeapon.MODULE_ID, 2) as GodWeaponBlessUI;
		switch (operation)
		{
		case 10:
			if (mainUI != null)
			{
				mainUI.FengLing(param as ProtoGodWeapon.C1432_GodWeaponFenglingRespMessage);
			}

			break;
		case 11:
			if (mainUI != null)
			{
				mainUI.Stage(param as ProtoGodWeapon.C1433_GodWeaponStageRespMessage);
			}

			break;
		case 12:
			if (shapeUI != null)
			{
				shapeUI.Active(param as ProtoGodWeapon.C1434_GodWeaponShapeActiveRespMessage);
			}

			break;
		case 13:
			if (shapeUI != null)
			{
				shapeUI.Wear(param as ProtoGodWeapon.C1435_GodWeaponShapeWearRespMessage);
			}

			break;
		case 15:
			if (mainUI != null)
			{
				mainUI.OnBlessPanelOpen();
			}

			if (blessUI == null)
			{
				// The bless screen is opened with the current weapon's outfit process as its start
				// parameter, so the following BlessPanel call fills a screen that was just
				// created.
				blessUI = SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineGodWeapon.MODULE_ID, 2, GodWeaponManager.GetInstance().CurrentGodWeapon.GodWeaponOutfitProcess) as GodWeaponBlessUI;
			}

			blessUI.BlessPanel(param);
			break;
		case 14:
			// Operation 14 refreshes the main screen's shared info and hands the raw param to the
			// bless screen, but only when that screen is already open.
			if (mainUI != null)
			{
				mainUI.RefreshCommonInfo();
			}

			if (blessUI != null)
			{
				blessUI.BlessResp(param);
			}

			break;
		case 16:
			if (shapeUI != null)
			{
				shapeUI.Init();
			}

			break;
		case 17:
			if (mainUI != null)
			{
				mainUI.GodWeaponRefresh(param as ProtoGodWeapon.C1430_GodWeaponPanelRespMessage);
			}

			break;
		case 18:
			if (mainUI != null)
			{
				mainUI.RefreshCommonInfo();
				break;
			}

			break;
		}
	}

	protected override void RegistUIs()
	{
		RegistUI(new UIRegisttryData(0, "GodWeaponMainUI", typeof(GodWeaponMainUI), false));
		RegistUI(new UIRegisttryData(1, "GodWeaponShapeUI", typeof(GodWeaponShapeUI), false));
		RegistUI(new UIRegisttryData(2, "GodWeaponBlessUI", typeof(GodWeaponBlessUI), false));
	}
}
