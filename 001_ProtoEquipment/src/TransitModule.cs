/// <summary>
/// Module wrapper for transit: registers TransitUI as UI index 0 under the name TransitMainUI, and
/// on custom command 10 refreshes that UI if it is open.
/// </summary>
public class TransitModule : ASteinModuleBase
{
	public override int ModuleID
	{
		get
		{
			return XBModuleDefine.DefineTransit.MODULE_ID;
		}
	}

	public override string ModuleName
	{
		get
		{
			return "Transit";
		}
	}

	public override void ProcessCustomCommand(int operation, object param)
	{
		switch (operation)
		{
		case 10:
		{
			TransitUI transitUI = GetOpennedUi(0) as TransitUI;
			if (transitUI != null)
			{
				transitUI.RefreshPanel();
			}
			break;
		}
		}
	}

	protected override void RegistUIs()
	{
		RegistUI(new UIRegisttryData(0, "TransitMainUI", typeof(TransitUI)));
	}
}
