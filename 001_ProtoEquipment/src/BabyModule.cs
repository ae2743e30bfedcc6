/*
 * Registers the baby feature's screens under module id 99 and handles its one custom command. Each
 * registration links a XBModuleDefine.DefineBaby UI constant to a resource name and a UI class.
 * BabyManager uses MODULEID with these constants to check whether screens are open, to open them
 * and to send the main-screen refresh command that ProcessCustomCommand handles.
 */
using UnityEngine;

/// <summary>
/// 玩偶
/// </summary>
public class BabyModule : ASteinModuleBase
{
	public override int ModuleID { get { return MODULEID; } }

	public override string ModuleName { get { return "BabyPlay"; } }

    /// <summary>
    /// BabyManager passes this id when it checks, opens or refreshes the baby screens.
    /// </summary>
    public const int MODULEID = 99;


	/// <summary>
	/// Registers each baby screen: a DefineBaby constant, its resource name and the UI type to
	/// create. The last argument is false in every entry.
	/// </summary>
	protected override void RegistUIs()
	{
		RegistUI(new UIRegisttryData(XBModuleDefine.DefineBaby.UI_MAIN,                   "BabyMainUI",                typeof(BabyMainUI),false));                
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBaby.UI_BABY_WASH,                   "BabyWash",                  typeof(BabyWashUI),false));  
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBaby.UI_BABY_Collocation,            "BabyCollocation",           typeof(BabyCollocationUI),false));  
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBaby.UI_BABY_SkillsPop,             "BabySkillsPop",             typeof(BabySkillsPopUI),false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBaby.UI_BABY_BORN_HURRY_UP_CONFIRM,   "BabyBornHurryUpConfirm",    typeof(BabyBornHurryConfirm),false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBaby.UI_BABY_SKILL_UI,                   "SkillInfo",                 typeof(BabySkillInfoUI),false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBaby.UI_BABY_Money,                "BabyMoney",                 typeof(BabyMoneyUI),false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBaby.UI_BABY_NewName,              "ReBabyNamePanel",           typeof(ReBabyNameUI),false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBaby.UI_BABY_Goods,                 "BabyGoodsUI",                typeof(BabyGoodsUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBaby.UI_BABY_Spiritualrewa,        "BabySpiritualrewaUI",       typeof(BabySpiritualrewaUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBaby.UI_BABY_Pandect,                "BabPandectUI",              typeof(BabPandectUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBaby.UI_BABY_Return,                 "BabyReturnUI",              typeof(BabyReturnUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBaby.UI_BABY_ToPractice,             "BabyToPracticeUI",              typeof(BabyToPracticeUI), false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBaby.UI_BABY_WorldMap,                   "BabyWorldMapUI",    typeof(BabyWorldMapUI),false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBaby.UI_BABY_WeaponInfo,                   "WeaponInfo",    typeof(BabyWeaponInfoUI),false));
        RegistUI(new UIRegisttryData(XBModuleDefine.DefineBaby.UI_BABY_GoodNum,              "GoodBaByUIPanel",            typeof(GoodBaByUIPanel), false));
        }

    /// <summary>
    /// Only CALL_REFRESH_MAIN is handled; BabyManager sends it after a new 1901 panel while the
    /// main UI is open. Other operation codes are ignored.
    /// </summary>
    public override void ProcessCustomCommand(int operation, object param)
    {
        switch (operation)
        {
            case XBModuleDefine.DefineBaby.CALL_REFRESH_MAIN:
                // If the main UI is not open, or is not a BabyMainUI, the cast gives null and
                // nothing happens.
                BabyMainUI babyMainUI = GetOpennedUi(XBModuleDefine.DefineBaby.UI_MAIN) as BabyMainUI;
                if (babyMainUI != null)
                {
                    babyMainUI.OpenMain();
                }
                break;
        }
    }
}
