/// <summary>
/// Module entry that routes custom commands to the opened CharacterHudUI. Each operation looks up
/// the main HUD UI, does nothing when it is not open, and forwards the param, cast to the type that
/// operation expects, to one UI method. RegistUIs registers that UI under the module's main UI id.
/// </summary>
public class CharacterHudModule : ASteinModuleBase {
	public override int ModuleID {
		get {
			return XBModuleDefine.DefineCharacterHud.MODULE_ID;
		}
	}

	public override string ModuleName {
		get {
			return "CharacterHud";
		}
	}

	public override bool LoadAssetbundleAll {
		get {
			return true;
		}
	}

	public override void ProcessCustomCommand(int operation, object param) {
		// GetOpennedUi gives null while the HUD UI is not open, which is why each forwarding case
		// checks _ui first.
		CharacterHudUI _ui = GetOpennedUi (XBModuleDefine.DefineCharacterHud.UI_MAIN) as CharacterHudUI;
		switch(operation) {
		case XBModuleDefine.DefineCharacterHud.OP_ADD_CHARACTER:
			if(_ui != null) {
				_ui.ShowNpcHud(param as ASteinCharacterBase, true);
			}
			break;
		case XBModuleDefine.DefineCharacterHud.OP_REMOVE_CHARACTER:
			if(_ui != null) {
				_ui.ShowNpcHud(param as ASteinCharacterBase, false);
			}
			break;
		case XBModuleDefine.DefineCharacterHud.OP_RemoveHudByType:
			if(_ui != null) {
				// The int casts here unbox param, so the caller must pass a boxed int.
				_ui.RemoveSceneHudByType((int)param);
			}
			break;
		case XBModuleDefine.DefineCharacterHud.OP_AddHudByType:
			if (_ui != null) {
				_ui.AddSceneHudByType((int)param);
			}
			break;
		case XBModuleDefine.DefineCharacterHud.OP_SET_SCREEN_BLUR:
			if(_ui != null)
			{
				_ui.SetScreenBlur(param as UnityEngine.RenderTexture);
			}
			break;
		case XBModuleDefine.DefineCharacterHud.OP_SET_SCREEN_PLAYERNAME:
			if(_ui != null)
			{
				string str = param as string;
				if( str != null )
				{
					try 
					{
						// The param packs three fields as id&name&type; for example "42&Hero&3"
						// calls SetScreenPlayerName(42, "Hero", 3). Any other part count is
						// ignored, and parse failures are swallowed by the catch.
						string[] strs = str.Split( '&' );
						if(strs.Length == 3) 
						{
							int roledid = int.Parse(strs[0]);
							int ptype = int.Parse(strs[2]);
							_ui.SetScreenPlayerName(roledid, strs[1], ptype);
						}
					} 
					catch (System.Exception) 
					{

					}
				}

			}
			break;
		case XBModuleDefine.DefineCharacterHud.OP_SHOW_HIDE_HUD:
			if(_ui != null)
			{
				_ui.ShowOrHideHud((bool)param);
			}
			break;
		case XBModuleDefine.DefineCharacterHud.OP_SHOW_HUD_BY_TYPE:
			if(_ui != null)
			{
				_ui.ShowOrHideHudByType((int)param,true);
			}
			break;
		case XBModuleDefine.DefineCharacterHud.OP_HIDE_HUD_BY_TYPE:
			if(_ui != null)
			{
				_ui.ShowOrHideHudByType((int)param,false);
			}
			break;
		case XBModuleDefine.DefineCharacterHud.OP_REMOVE_HUD:
			if(_ui != null)
			{
				_ui.RemoveSceneHud(param as ASteinCharacterBase);
			}
			break;
		default:
			break;
		}
	}

	protected override void RegistUIs ()
	{
		RegistUI (new UIRegisttryData (XBModuleDefine.DefineCharacterHud.UI_MAIN, "CharacterHudUI",
		                               typeof(CharacterHudUI), false));
	}
}
