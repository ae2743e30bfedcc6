/*
 * Practice module: supplies its id and name, registers PracticeUI under "PracticeUIPanel", and
 * ignores custom commands.
 */
using ProtoBuf;
using UnityEngine;

public class PracticeModule : ASteinModuleBase
{
	public override int ModuleID
	{
		get
		{
			return XBModuleDefine.DefinePractice.MODULE_ID;
		}
	}

	public override string ModuleName
	{
		get
		{
			return "Practice";
		}
	}

	public override void ProcessCustomCommand(int operation, object param)
	{
	}

	protected override void RegistUIs()
	{
		base.RegistUI(new UIRegisttryData(0, "PracticeUIPanel", typeof(PracticeUI), false));
	}
}
