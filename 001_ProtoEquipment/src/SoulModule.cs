/*
 * Passes numbered commands from the rest of the game to whichever soul window is open at the time,
 * and registers those windows. ProcessCustomCommand looks up the open main window and book window,
 * then picks a refresh method on one of them by operation code. Most codes target the main window;
 * 28 targets the book window, and 43 to 46 target the five-element battle window. A window that is
 * not open is null, so its command is dropped. RegistUIs binds each window id to a prefab name and
 * class, and those ids are the ones looked up here.
 */
using UnityEngine;

public class SoulModule:ASteinModuleBase
{
	public SoulModule ()
	{
	}
	
	public override void ProcessCustomCommand (int operation, object param)
	{
		// Both lookups run on every call, before the switch. A window that is not open yields
		// null, and its cases then do nothing.
		SoulMainUI ui = GetOpennedUi(XBModuleDefine.DefineSoul.UI_MAIN) as SoulMainUI;
		SoulFiveBookUI ui1 = GetOpennedUi(XBModuleDefine.DefineSoul.UI_BOOK) as SoulFiveBookUI;
		// An operation code with no case here is ignored without any error.
		switch (operation)
		{
			case 10:
				if (ui!=null)
				{
					// The param must be a ShapeShiftingItem, because tempData is dereferenced on
					// the next line without a null check.
					ProtoShapeShifting.ShapeShiftingItem tempData = param as ProtoShapeShifting.ShapeShiftingItem;
					// The selected instance id is written to the shared SoulManager before Refresh
					// runs, so it is already set during that refresh.
					SoulManager.GetInstance().mSelectInstanceID = tempData.instanceId;
					ui.Refresh();
				}
				break;
			case 11:
				if (ui!=null)
				{
					ui.RefreshState(param);
				}
				break;
			case 17:
				if (ui!=null)
				{
					ui.ResolveSuccess();
				}
				break;
			case 8:
				if (ui!=null)
				{
					ui.RefreshToggle();
				}
				break;
			case 23:
				if (ui!=null)
				{
					ui.RefreshVerveLightPanel(param as ProtoShapeShifting.C2932_ShapeShiftingVerveLightPanelRespMessage);
				}
				break;
			case 24:
				if (ui!=null)
				{
					// The (int) cast unboxes param, so the caller must pass a boxed int; any other
					// type throws InvalidCastException. Codes 29 and 40 need the same.
					ui.RefreshVerveTargetItem((int)param);
				}
				break;
			case 20:
				if (ui!=null)
				{
					// The name is refreshed before the target, in that order.
					ui.RefreshVerveName();
					ui.RefreshVerveTarget();
				}
				break;
			case 26:
				if (ui!=null)
				{
					ui.UpdateLightProgress(param as ProtoShapeShifting.C2935_ShapeShiftingVerveLightPreviewRespMessage);
				}
				break;
			case 27:
				if (ui!=null)
				{
					ui.RefreshXianMoJingInfo(param as ProtoShapeShifting.C2934_ShapeShiftingPanelRespMessage);
				}
				break;
			case 28:
				if (ui1!=null)
				{
					// This is the only case that goes to the book window, ui1, rather than the
					// main window.
					ui1.Refresh(param as ProtoShapeShifting.C2936_ShapeShiftingFivePanelRespMessage);
				}
				break;
			case 29:
				if (ui!=null)
				{
					ui.ShowVerveUpgradeEffect((int)param);
				}
				break;
			case 30:
				if (ui!=null)
				{
					ui.ProcessVerveSuccess(param as ProtoShapeShifting.C2933_ShapeShiftingVerveLightRespMessage);
				}
				break;
			case 31:
				if (ui!=null)
				{
					ui.UpdateShapeShiftingSkillItem(param as ProtoShapeShifting.C2937_ShapeShiftingSkillUpgradeRespMessage);
				}
				break;
				
			case 32:
				if (ui!=null)
				{
					ui.SetShapeShifitingSkillPanelData(param as ProtoShapeShifting.C2938_ShapeShiftingSkillPanelRespMessage);
				}
				break;
				
			case 34:
				if (ui!=null)
				{
					ui.RefreshGroupPanel(param as ProtoShapeShifting.C2939_ShapeShiftingGroupPanelRespMessage);
				}
				break;

			case 35:
				if (ui!=null)
				{
					ui.RefreshHelpState();
				}
				break;
			
			case 40:
				if (ui!=null)
				{
					ui.RefactivateInter((int)param);
				}
				break;
			case 41:
				if (ui!=null)
				{
					ui.SetInterLiset(param as ProtoShapeShifting.ShapeShiftingItem);
				}
				break;
			case 43:
			{
				// Codes 43 to 46 look up the battle window only when they are hit. Their braces
				// scope ui2, so each case can declare it again.
				SoulFiveBattleMainUI ui2 = GetOpennedUi(XBModuleDefine.DefineSoul.UI_SOUL_FIVE_FIGHT_MAIN) as SoulFiveBattleMainUI;
				if(ui2 != null)
				{
					ui2.ProcessMonsterInfo(param);
				}
				break;
			}
			case 44:
			{
				SoulFiveBattleMainUI ui2 = GetOpennedUi(XBModuleDefine.DefineSoul.UI_SOUL_FIVE_FIGHT_MAIN) as SoulFiveBattleMainUI;
				if(ui2 != null)
				{
					ui2.ProcessTimesReset(param);
				}
				break;
			}
			case 45:
			{
				SoulFiveBattleMainUI ui2 = GetOpennedUi(XBModuleDefine.DefineSoul.UI_SOUL_FIVE_FIGHT_MAIN) as SoulFiveBattleMainUI;
				if(ui2 != null)
				{
					ui2.ProcessSoulPanel(param);
				}
				break;
			}
			case 46:
			{
				SoulFiveBattleMainUI ui2 = GetOpennedUi(XBModuleDefine.DefineSoul.UI_SOUL_FIVE_FIGHT_MAIN) as SoulFiveBattleMainUI;
				if(ui2 != null)
				{
					ui2.ProcessSoulSwitch(param);
				}
				break;
			}
		}
	}
	
	protected override void RegistUIs ()
	{
		// Each entry pairs a DefineSoul id with a prefab name and a window class. The prefab name
		// can differ from the class, as with SoulFiveFightMainUI and SoulFiveBattleMainUI.
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineSoul.UI_MAIN,         "SoulMainUI",         typeof(SoulMainUI),         false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineSoul.UI_SKILL_INFO,   "SkillInfo",          typeof(SoulSkillInfo),      false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineSoul.UI_RESOLVE,      "SoulResolveUI",      typeof(SoulResolveUI),      false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineSoul.UI_VERVE_RESULT, "VerveResultUI",      typeof(VerveResultUI),      false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineSoul.UI_BOOK,    "SoulFiveBookUI",     typeof(SoulFiveBookUI),     false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineSoul.UI_BOOK_SELECT,  "SoulBookSelectUI",   typeof(SoulBookSelectUI),   false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineSoul.UI_BOOK_ATTR,    "SoulBookAttrUI",     typeof(SoulBookAttrUI),     false));
		
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineSoul.UI_SOUL_FIVE,     "SoulFiveTipUI",       typeof(SoulFiveTipUI),       false));
		
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineSoul.UI_SOUL_INTERNAL_ACT,    "SoulInternalActUI",      typeof(SoulInternalActUI),    false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineSoul.UI_SOUL_INTERNAL,        "SoulInternalUI",         typeof(SoulInternalUI),       false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineSoul.UI_SOUL_INTERNAL_UP,     "SoulInternalUpUI",       typeof(SoulInternalUpUI),     false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineSoul.UI_SOUL_ACT_TIP,"SoulInternalActTip",  typeof(SoulInternalActTip),   false));
		
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineSoul.UI_SOUL_FIVE_FIGHT_MAIN,     "SoulFiveFightMainUI",          typeof(SoulFiveBattleMainUI),   false));
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineSoul.UI_SOUL_FIVE_FIGHT_DIALOG, "SoulFiveBattleDialog",    typeof(SoulFiveBattleDialog),  false));
	}
	
	public override int ModuleID {
		get {
			return XBModuleDefine.DefineSoul.MODULE_ID;
		}
	}
	
	public override string ModuleName {
		get {
			return "Soul";
		}
	}
	
	/// <summary>
	/// Reports true for the base module's unload-when-all-closed flag.
	/// </summary>
	public override bool UnLoadWhenCloseAll {
		get {
			return true;
		}
	}
}
