using UnityEngine;

/// <summary>
/// 玩偶
/// </summary>
public class BabyModule : ASteinModuleBase
{
	/// <summary>
	/// Module 99, named "BabyPlay". BabyManager uses MODULEID to check, open and call the baby
	/// screens.
	/// </summary>
	public override int ModuleID { get { return MODULEID; } }

	public override string ModuleName { get { return "BabyPlay"; } }

    public const int MODULEID = 99;


	/// <summary>
	/// Each entry maps a BabyModuleUIDefine id to a prefab name and its UI class. The prefab name
	/// must match the asset name, or that screen cannot open.
	/// </summary>
	protected override void RegistUIs()
	{
		RegistUI(new UIRegisttryData((int)BabyModuleUIDefine.BABY_MAIN,                   "BabyMainUI",                typeof(BabyMainUI),false));                
        RegistUI(new UIRegisttryData((int)BabyModuleUIDefine.BABY_WASH,                   "BabyWash",                  typeof(BabyWashUI),false));  
        RegistUI(new UIRegisttryData((int)BabyModuleUIDefine.BABY_COLLOCATION,            "BabyCollocation",           typeof(BabyCollocationUI),false));  
        RegistUI(new UIRegisttryData((int)BabyModuleUIDefine.BABY_SKILLS_POP,             "BabySkillsPop",             typeof(BabySkillsPopUI),false));
        RegistUI(new UIRegisttryData((int)BabyModuleUIDefine.BABY_BORN_HURRYUP_CONFIRM,   "BabyBornHurryUpConfirm",    typeof(BabyBornHurryConfirm),false));
        RegistUI(new UIRegisttryData((int)BabyModuleUIDefine.SKILLINFO,                   "SkillInfo",                 typeof(BabySkillInfoUI),false));
        RegistUI(new UIRegisttryData((int)BabyModuleUIDefine.BABY_MONEYUI,                "BabyMoney",                 typeof(BabyMoneyUI),false));
        RegistUI(new UIRegisttryData((int)BabyModuleUIDefine.RE_BABY_NAMEUI,              "ReBabyNamePanel",           typeof(ReBabyNameUI),false));
        RegistUI(new UIRegisttryData((int)BabyModuleUIDefine.BABYGOODSUI,                 "BabyGoodsUI",                typeof(BabyGoodsUI), false));
        RegistUI(new UIRegisttryData((int)BabyModuleUIDefine.BABY_SPIRITUALREWARD,        "BabySpiritualrewaUI",       typeof(BabySpiritualrewaUI), false));
        RegistUI(new UIRegisttryData((int)BabyModuleUIDefine.BABPANDECTUI,                "BabPandectUI",              typeof(BabPandectUI), false));
        RegistUI(new UIRegisttryData((int)BabyModuleUIDefine.BABYRETURNUI,                 "BabyReturnUI",              typeof(BabyReturnUI), false));
        RegistUI(new UIRegisttryData((int)BabyModuleUIDefine.BABY_TO_PRACTICE,             "BabyToPracticeUI",              typeof(BabyToPracticeUI), false));
        RegistUI(new UIRegisttryData((int)BabyModuleUIDefine.WORLD_MAP,                   "BabyWorldMapUI",    typeof(BabyWorldMapUI),false));
        RegistUI(new UIRegisttryData((int)BabyModuleUIDefine.WEAPONINFO,                   "WeaponInfo",    typeof(BabyWeaponInfoUI),false));
        RegistUI(new UIRegisttryData((int)BabyModuleUIDefine.GOODBABY_PANEL,              "GoodBaByUIPanel",            typeof(GoodBaByUIPanel), false));
        }

    /// <summary>
    /// Only BABY_MAIN_SHOW is handled. BabyManager sends it after new panel data arrives, and it
    /// does nothing when the main screen is not open. Other operations are ignored.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            case ((int)BabyModuleOperationDefine.BABY_MAIN_SHOW):
                BabyMainUI babyMainUI = GetOpennedUi((int)BabyModuleUIDefine.BABY_MAIN) as BabyMainUI;
                if (babyMainUI != null)
                {
                    babyMainUI.OpenMain();
                }
                break;
        }
    }
}
