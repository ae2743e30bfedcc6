/// <summary>
/// Registers the AnQi module's six UI screens under ids 0 and 3 to 7, and unloads the module when
/// all UIs close. Custom command 2 asks the open main UI, if there is one, to show its explore
/// toggle.
/// </summary>
public class AnQiModule : ASteinModuleBase
{
	public override int ModuleID
	{
		get
		{
			return XBModuleDefine.DefineAnQi.MODULE_ID;
		}
	}

	public override string ModuleName
	{
		get
		{
			return "AnQi";
		}
	}

	public override bool UnLoadWhenCloseAll
	{
		get
		{
			return true;
		}
	}

	protected override void RegistUIs()
	{
		this.RegistUI(new UIRegisttryData(0, "AnQiMainUI", typeof(AnQiMainUI), false));
		this.RegistUI(new UIRegisttryData(3, "AnQiAdornUI", typeof(AnQiAdornUI), false));
		this.RegistUI(new UIRegisttryData(4, "AnQCastTipUI", typeof(AnQCastTipUI), false));
		this.RegistUI(new UIRegisttryData(5, "AnQiSkilTipUI", typeof(AnQiSkilTipUI), false));
		this.RegistUI(new UIRegisttryData(6, "AnQiHandBook", typeof(AnQiHandBook), false));
		this.RegistUI(new UIRegisttryData(7, "AnQiHelpUI", typeof(AnQiAttributeHelpUI), false));
	}

	public override void ProcessCustomCommand(int operation, object param)
	{
		if (operation == 2)
		{
			AnQiMainUI anQiMainUI = SteinModuleManager.GetInstance().GetOpennedUi(XBModuleDefine.DefineAnQi.MODULE_ID, 0) as AnQiMainUI;
			if (anQiMainUI != null)
			{
				anQiMainUI.ShowExploreToggle();
			}
		}
	}
}
