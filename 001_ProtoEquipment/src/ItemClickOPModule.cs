/// <summary>
/// Module with a single popup: ItemClickOPMainUI, registered as UI 0 under the asset name
/// "ItemClickUI". It does nothing with custom commands.
/// </summary>
public class ItemClickOPModule : ASteinModuleBase
{
	protected override void RegistUIs()
	{
		this.RegistUI(new UIRegisttryData(0, "ItemClickUI", typeof(ItemClickOPMainUI), false));
	}

	public override void ProcessCustomCommand(int operation, object param)
	{
	}

	public override int ModuleID
	{
		get
		{
			return XBModuleDefine.DefineClickItemOP.MODULE_ID;
		}
	}

	public override string ModuleName
	{
		get
		{
			return "ClickOpenOPUI";
		}
	}
}
