/// <summary>
/// Module 38. It has a single panel (id 0) and ignores custom commands.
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
			return 38;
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
