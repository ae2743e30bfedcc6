/// <summary>
/// Registers the four guild city battle UIs and routes commands to whichever one is open.
/// ProcessCustomCommand looks up the main, hint and battle UIs on each call, casts param to the
/// message type the command expects, and calls the matching method. If the target UI is not open,
/// the command has no effect. Main UI commands cover panel refresh, battle button state, repair
/// result and reward collection. The hint and battle UIs receive hints, pillar counts and a flag
/// for showing battle info. ModuleID comes from XBModuleDefine, while the local MODULE_ID constant
/// is what the result UI uses to hide the battle UI.
/// </summary>
public class UnionCityFightModule:ASteinModuleBase
{
	public const int MODULE_ID = 103;
	public const int UI_ID_MAIN = 0;
	public const int UI_ID_BATTLE = 1;
	public const int UI_ID_HINT = 2;
	public const int UI_ID_RESULT = 3;
	public const int CMD_REFRESH_MAIN = 11;
	public const int CMD_REFRESH_BUTTON = 12;
	public const int CMD_REFRESH_REPAIR = 14;
	public const int CMD_REFRESH_HINT = 15;
	public const int CMD_REFRESH_COUNT = 16;
	public const int CMD_SHOW_BATTLE_INFO = 17;
	public const int CMD_REFRESH_REWDAER_STATUS = 18;
	public UnionCityFightModule ()
	{
	}
	public override int ModuleID {
		get {
			return XBModuleDefine.DefineUnionCityFight.MODULE_ID;
		}
	}
	public override string ModuleName {
		get {
			return "UnionCityFight";
		}
	}
	public override void ProcessCustomCommand (int operation, object param)
	{
		// All three lookups run on every command, and each is null when that UI is not open.
		UnionCityFightMainUI mainUi = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineUnionCityFight.MODULE_ID, UI_ID_MAIN) as UnionCityFightMainUI;
		UnionCityFightHintUI hintUi = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineUnionCityFight.MODULE_ID, UI_ID_HINT) as UnionCityFightHintUI;
		UnionCityFightBattleUI battleUi = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineUnionCityFight.MODULE_ID, UI_ID_BATTLE) as UnionCityFightBattleUI;
		switch (operation) {
		case CMD_REFRESH_MAIN:
			if(null != mainUi){
				mainUi.RefreshPanelData(param as ProtoGuildBattle.C1820_GuildBattlePanelRespMessage);
			}
			break;
		case CMD_REFRESH_BUTTON:
			if(null != mainUi){
				mainUi.SetBattleButtonState(param as ProtoGuildBattle.C1821_GuildBattleButtonRespMessage);
			}
			break;
		case CMD_REFRESH_REPAIR:
			if(null != mainUi){
				mainUi.SetRepairResult(param as ProtoGuildBattle.C1824_GuildBattleRepairRespMessage);
			}
			break;
		case CMD_REFRESH_HINT:
			if(null != hintUi){
				hintUi.ShowHint(param);
			}
			break;
		case CMD_REFRESH_COUNT:
			if(null != battleUi){
				battleUi.RefreshPillarInfo(param as ProtoGuildBattle.C1826_GuildBattlePillarNotifyMessage);
			}
			break;
		case CMD_SHOW_BATTLE_INFO:
			if(null != battleUi){
				// Here param must be a boxed bool, because it is unboxed directly instead of cast
				// with as.
				battleUi.ShowBattleInfo((bool)param);
			}
			break;
		case CMD_REFRESH_REWDAER_STATUS:
			if(null != mainUi){
				mainUi.GetRewardSuccess();
			}
			break;
		}
	}
	protected override void  RegistUIs ()
	{
		// These UI ids are the ones ProcessCustomCommand uses in its lookups.
		RegistUI(new UIRegisttryData(UI_ID_MAIN,"UnionCityFightMainUI",typeof(UnionCityFightMainUI)));
		RegistUI(new UIRegisttryData(UI_ID_BATTLE,"UnionCityFightBattleUI",typeof(UnionCityFightBattleUI)));
		RegistUI(new UIRegisttryData(UI_ID_HINT,"UnionCityFightHintUI",typeof(UnionCityFightHintUI)));
		RegistUI(new UIRegisttryData(UI_ID_RESULT,"UnionCityFightResultUI",typeof(UnionCityFightResultUI)));
	}
}
