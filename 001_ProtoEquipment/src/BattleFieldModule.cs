/*
 * Registers the battlefield module's seven UIs with their prefab names and routes custom commands
 * to whichever of them is open. Each command first looks up the open main panel and battle panel.
 * Score refreshes go to the battle panel. Match success and cancel switch the main panel's match
 * state. An entry timeout updates the main panel, or opens the separate entry countdown UI when
 * the main panel is closed. Commands aimed at a closed panel are dropped.
 */
using UnityEngine;

using Albenor.Commons.Network;

using ProtoBase;
using ProtoBattlefield;

public class BattleFieldModule : ASteinModuleBase
{
	protected override void RegistUIs()
    {
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBattleField.UI_MAIN, "BattleFieldMainUI", typeof(BattleFieldMainUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBattleField.UI_BATTLE, "BattleFieldUI", typeof(BattleFieldUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBattleField.UI_RESULT, "BattleFieldResult", typeof(BattleFieldResultUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBattleField.UI_KILL, "KillUI", typeof(KillUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBattleField.UI_ENTER, "BattleFieldEnterUI", typeof(BattleFieldEnterUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBattleField.UI_KILL2, "KillUI2", typeof(KillUI2), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBattleField.UI_BATTLE_TIP, "BattleFieldVideoTip", typeof(BattleFieldTipsUI), false));
    }
	
    public override void ProcessCustomCommand(int operation, object param)
    {
    	// Either lookup gives null when that panel is not open, and each case checks before using
    	// it.
    	BattleFieldMainUI mainUI = GetOpennedUi(XBModuleDefine.DefineBattleField.UI_MAIN) as BattleFieldMainUI;
    	BattleFieldUI battleFieldUI = GetOpennedUi(XBModuleDefine.DefineBattleField.UI_BATTLE) as BattleFieldUI;
    	
        switch (operation)
        {
        	case XBModuleDefine.DefineBattleField.REFRESH_SCORE:
        		if (battleFieldUI != null) {
            		battleFieldUI.RefreshScore(param);
            	}
        		break;
        	case XBModuleDefine.DefineBattleField.ENTER_TIMEOUT:
        		if (mainUI != null) {
        			mainUI.RefreshEnterSuccess(param);
        		} else {
        			// The notify message is passed on unchanged as BattleFieldEnterUI's OnStart
        			// param.
        			SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineBattleField.MODULE_ID, XBModuleDefine.DefineBattleField.UI_ENTER, param);
        		}
        		break;
        	case XBModuleDefine.DefineBattleField.MATCH_SUCCESS:
        		if (mainUI != null) {
        			mainUI.SetMatch(true);
        		}
        		break;
        	case XBModuleDefine.DefineBattleField.MATCH_CANCEL:
        		if (mainUI != null) {
        			mainUI.SetMatch(false);
        		}
        		break;
        	case XBModuleDefine.DefineBattleField.OP_GUIDE_MATCH:
        		if (mainUI != null) {
        			mainUI.TryGuideEventMatch();
        		}
        		break;
        }
    }
	
	public override int ModuleID
    {
        get { return XBModuleDefine.DefineBattleField.MODULE_ID; }
    }
	
    public override string ModuleName
    {
        get { return "BattleField"; }
    }
}
