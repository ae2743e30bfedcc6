/*
 * Routes numbered commands to the module's two screens, MapMonsterUI in slot 0 and FieldBossUI in
 * slot 1. A command is forwarded only when its target screen is open and, where checked, when the
 * parameter has the expected type. Commands 12 and 15 only store the current TmlInfoItem and
 * refresh group. Command 21 closes both screens.
 */
using ProtoTml;

public class KillDevilOrderModule : ASteinModuleBase
{
	private TmlInfoItem mCurrentTmlInfo;

	private int mCurrentFreshGroup;

	public override int ModuleID
	{
		get
		{
			return XBModuleDefine.DefineKillDevilOrder.MOUDLE_ID;
		}
	}

	public override string ModuleName
	{
		get
		{
			return "KillDevilOrder";
		}
	}

	public override void ProcessCustomCommand(int operation, object param)
	{
		// Looked up once. Each case that uses it checks for null, since the map screen may not be
		// open.
		MapMonsterUI mapMonsterUI = base.GetOpennedUi(0) as MapMonsterUI;
		switch (operation)
		{
		case 10:
			if (mapMonsterUI != null)
			{
				mapMonsterUI.OnClickMapToggle(param);
			}
			break;
		case 11:
			if (mapMonsterUI != null)
			{
				C0891_TmlInfoRespMessage msg0891Resp = param as C0891_TmlInfoRespMessage;
				if (msg0891Resp != null)
				{
					mapMonsterUI.UpdateMapMonsterInfo(msg0891Resp);
				}
			}
			break;
		case 12:
			this.mCurrentTmlInfo = (param as TmlInfoItem);
			break;
		case 13:
		{
			C0892_TmlBossInfoRespMessage c0892_TmlBossInfoRespMessage = param as C0892_TmlBossInfoRespMessage;
			if (mapMonsterUI != null && c0892_TmlBossInfoRespMessage != null)
			{
				mapMonsterUI.UpdateMonsterItemInfo(c0892_TmlBossInfoRespMessage);
			}
			break;
		}
		case 15:
			// param must be a boxed int; any other value throws when unboxed.
			this.mCurrentFreshGroup = (int)param;
			break;
		case 18:
			if (mapMonsterUI != null)
			{
				mapMonsterUI.OnClickMonster(param);
			}
			break;
		case 20:
		{
			FieldBossUI fieldBossUI = base.GetOpennedUi(1) as FieldBossUI;
			if (fieldBossUI != null)
			{
				fieldBossUI.ChangeRightPanelInfo(param);
			}
			break;
		}
		case 21:
			base.CloseUI(1, null);
			base.CloseUI(0, null);
			break;
		}
	}

	protected override void RegistUIs()
	{
		// These slot numbers are the indices that GetOpennedUi and CloseUI use above.
		this.RegistUI(new UIRegisttryData(0, "MapMonsterUI", typeof(MapMonsterUI), false));
		this.RegistUI(new UIRegisttryData(1, "FieldBossUI", typeof(FieldBossUI), false));
	}
}
