/*
 * Routes life skill commands to the module's four registered views: background (0), gathering (1),
 * making (2) and compose (3). ProcessCustomCommand ignores every command unless the background
 * view is open. Opening gathering or making first closes the other content views. Commands aimed
 * at a view that is not open are dropped.
 */
using ProtoLife;

/// <summary>
/// Life skill module. 采集界面的 module
/// </summary>
public class LifeSKillModule : ASteinModuleBase
{
	public override void ProcessCustomCommand(int operation, object param)
	{
		LifeSkillBgUI bgUI = GetOpennedUi(0) as LifeSkillBgUI;
		if (bgUI == null) {
			return;
		}
		LifeSkillGatherUI gatherUi = GetOpennedUi(1) as LifeSkillGatherUI;
		LifeSkillMakingUI makingUi = GetOpennedUi(2) as LifeSkillMakingUI;
		switch (operation) {
		case 10:   //采集点击事件
			// Gathering, making and compose share one content area, so the other two are closed
			// before gathering is opened or refreshed in place.
			CloseUI(3);
			CloseUI(2);
			if (gatherUi == null) {
				OpenUI(1, param);
			} else {
				gatherUi.Refresh(param);
			}
			break;
		case 11:  // 生产点击
			CloseUI(3);
			CloseUI(1);
			if (makingUi == null) {
				OpenUI(2, param);
			} else {
				makingUi.Refresh(param);
			}
			break;
		case 12:  // 生产成功
			if (makingUi != null) {
				// The param must be the make response; only its levelItem is passed on.
				C0977_LifeMakeRespMessage msg = param as C0977_LifeMakeRespMessage;
				makingUi.MakeSuccess(msg.levelItem);
			}
			break;
		case 13:  // 采集系统飞字
			if (gatherUi != null) {
				MineLevelItem item = param as MineLevelItem;
				gatherUi.PlayExpAddEffect(item.mineType, item.curExp, item.maxExp, item);
			}
			break;
		case 14:  // 点击直接获得经验
			if (gatherUi != null) {
				gatherUi.OnClickOpenLevelup();
			}
			break;
		case 15:  // 预览产品详情
			if (makingUi != null) {
				makingUi.RefreshDetail(param);
			}
			break;
		case 16:  // 更换材料
			LifeComposeUI compose = GetOpennedUi(3) as LifeComposeUI;
			if(compose != null) {
				compose.RefreshSelect(param);
			}
			break;
		case 17:  // 合成成功
			LifeComposeUI compose2 = GetOpennedUi(3) as LifeComposeUI;
			if(compose2 != null) {
				compose2.UpdateSuccessResult();
			}
			break;
		}
	}
	
	protected override void RegistUIs()
	{
		// These registration ids are the same indexes used by GetOpennedUi, OpenUI and CloseUI
		// above.
		RegistUI(new UIRegisttryData(0, "LifeSkillBgUI", typeof(LifeSkillBgUI), false));
		RegistUI(new UIRegisttryData(1, "LifeGatherUI", typeof(LifeSkillGatherUI), false));
		RegistUI(new UIRegisttryData(2, "LifeMakingUI", typeof(LifeSkillMakingUI), false));
		RegistUI(new UIRegisttryData(3, "LifeComposeUI", typeof(LifeComposeUI), false));
	}
	
	public override int ModuleID
	{
		get { return XBModuleDefine.DefineLifeSkill.MODULE_ID; }
	}
	
	public override string ModuleName
	{
		get { return "LifeSkill"; }
	}
}
