/// <summary>
/// Module 9, named RoleBag, registers five UIs by id and passes custom commands to whichever of
/// them is open. Command 7 hands a container-info response to the extension window, picking the bag
/// or the warehouse fill from the player's BagType. Commands 20 to 24, 36 and 100 call the matching
/// method on the bag UI with id 5. A command whose UI is not open does nothing, and so does an
/// unknown operation code.
/// </summary>
public class RoleBagModule : ASteinModuleBase
{
	public override int ModuleID => 9;

	public override string ModuleName => "RoleBag";

	public override bool UnLoadWhenCloseAll => false;

	public override bool LoadAssetbundleAll => true;

	public override void ProcessCustomCommand(int operation, object param)
	{
		RoleBagUI ui = GetOpennedUi(5) as RoleBagUI;
		switch (operation)
		{
		case 7:
		{
			ExtendGoodsCellUI ui3 = GetOpennedUi(7) as ExtendGoodsCellUI;
			if ((bool)ui3)
			{
				if (RoleCharacter.GetInstance().RolePlayer.BagType == 1)
				{
					ui3.FillData(param);
				}
				else if (RoleCharacter.GetInstance().RolePlayer.BagType == 2)
				{
					ui3.FillWareHouseData(param);
				}
			}
			break;
		}
		case 20:
			if ((bool)ui)
			{
				ui.UpdateLightUpInfo(param);
			}
			break;
		case 21:
			if ((bool)ui)
			{
				ui.UpdateLightLevel();
			}
			break;
		case 22:
			if ((bool)ui)
			{
				ui.DecomposeSuccess();
			}
			break;
		case 100:
			if ((bool)ui)
			{
				ui.ShowCloseGuide();
			}
			break;
		case 36:
			if ((bool)ui)
			{
				ui.RefreshGodWeapon();
			}
			break;
		case 24:
			if ((bool)ui)
			{
				ui.ShowTipsPanel(true);
			}
			break;
		case 23:
			if ((bool)ui)
			{
				ui.ShowTipsPanel(false);
			}
			break;
		}
	}

	protected override void RegistUIs()
	{
		RegistUI(new UIRegisttryData(0, "BagMainUI", typeof(BagMainUI), false));
		RegistUI(new UIRegisttryData(5, "rolebag_ui", typeof(RoleBagUI), false));
		RegistUI(new UIRegisttryData(10, "warehouse_ui", typeof(WareHouseUI), false));
		RegistUI(new UIRegisttryData(7, "ExtendGoodsCellUI", typeof(ExtendGoodsCellUI), false));
		RegistUI(new UIRegisttryData(11, "EquipDecompSmeltSuccUI", typeof(EquipDecomSuccUI), false));
	}
}
