/// <summary>
/// Defines the city map module with one map UI at id 0, returns true for UnLoadWhenCloseAll and
/// LoadAssetbundleAll, and ignores all custom commands.
/// </summary>
public class UnionCityMapModule:ASteinModuleBase
{
	public const int MODULE_ID = 104;
	public const int UI_ID_MAP = 0;
	public UnionCityMapModule ()
	{
	}

	#region implemented abstract members of ASteinModuleBase

	public override void ProcessCustomCommand (int operation, object param)
	{
		
	}

	#endregion

	#region implemented abstract members of ASteinModuleBase

	protected override void RegistUIs ()
	{
		RegistUI(new UIRegisttryData(UI_ID_MAP,"UnionCityFightMap",typeof(UnionCityMapUI)));
	}

	public override int ModuleID {
		get {
			return MODULE_ID;
		}
	}
	public override bool UnLoadWhenCloseAll{
		get{
			return true;
		}
	}
	public override bool LoadAssetbundleAll{
		get{return true;}
	}
	public override string ModuleName {
		get {
			return "UnionCityFightMap";
		}
	}

	#endregion
}
