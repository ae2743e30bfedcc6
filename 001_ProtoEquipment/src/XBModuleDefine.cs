/// <summary>
/// Registers 100 module types with the SteinModuleFactory singleton, each under the MODULE_ID of
/// its nested Define class, and hooks a handler onto SteinModuleManager's moduleUIOpenInvoke event.
/// The nested Define classes are plain constant tables: a MODULE_ID plus UI indices, operation
/// codes and, for a few, view or widget names, referenced from outside as
/// XBModuleDefine.DefineX.NAME. Outside the IN_COMBAT state the handler closes each newly opened UI
/// that sits on the Main displayer and main layer, unless its module ID is 1, 5, 28 or 1000.
/// RegistModules is the one method that touches shared state, and it can run more than once without
/// attaching the handler twice.
/// </summary>
public class XBModuleDefine
{
    /// <summary>
    /// Displayer names, compared against ASteinUIBase.Displayer. Only DISPLAYER_MAIN is read in
    /// this class, by OnModuleUIOpenInvoke. It is "Main" with a capital letter while LAYER_MAIN is
    /// "main"; C# string equality is ordinal and case-sensitive, so the displayer and layer
    /// constants can't stand in for each other.
    /// </summary>
    public const string DISPLAYER_MAIN = "Main";
    public const string DISPLAYER_SCENE_OVERLAY = "Overlay";
    public const string DISPLAYER_GUIDE = "Guide";
    public const string DISPLAYER_DIALOG = "Dialog";
    /// <summary>
    /// Layer names, compared against ASteinUIBase.DefaultLayer. The spellings are mixed
    /// ("joyStick", "under_main", "Tip"), so use the constant rather than retyping the text; a
    /// literal with different casing would not match. LAYER_MAIN is the only layer the
    /// close-on-open rule below tests.
    /// </summary>
    public const string LAYER_Joy_Stick = "joyStick";
    public const string LAYER_UNDER_MAIN = "under_main";
    public const string LAYER_MAIN = "main";
    public const string LAYER_UPON_MAIN = "upon_main";
    public const string LAYER_TIPS = "Tip";

    private static UIOpenDele beforeOpenDele;
    private static UIOpenDele afterOpenDele;
    /// <summary>
    /// Fills the module factory with one ModuleRegistry per module, then attaches
    /// OnModuleUIOpenInvoke to the module manager. Each line fetches the factory singleton again
    /// and hands it a new registry object pairing an int ID with a Type. The 100 IDs passed here
    /// are all distinct. They are not registered in ID order: 19 comes after 23, 60 before 36, and
    /// 113 between 84 and 85. To add a module, add one line of the same shape, using the MODULE_ID
    /// (or MOUDLE_ID) of its Define class.
    /// </summary>
    public static void RegistModules()
    {
        // 注册模块
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineMainMenu.MODULE_ID, typeof(MainMenuModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineVirtualJoystick.MODULE_ID, typeof(VirtualJoystickModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineCharacterHud.MODULE_ID, typeof(CharacterHudModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineSceneLoading.MODULE_ID, typeof(SceneLoadingModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineResurrection.MODULE_ID, typeof(ResurrectionModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineRoleHead.MODULE_ID, typeof(RoleHeadModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineQuest.MODULE_ID, typeof(QuestModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineRoleBag.MODULE_ID, typeof(RoleBagModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineTips.MODULE_ID, typeof(TipsModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineLeadingRole.MODULE_ID, typeof(LeadingRoleModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineShop.MODULE_ID, typeof(ShopModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineOutfitProcess.MODULE_ID, typeof(OutfitProcessModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineInstance.MODULE_ID, typeof(InstanceModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefinePractice.MODULE_ID, typeof(PracticeModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineTeam.MODULE_ID, typeof(TeamModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineChatSystem.MODULE_ID, typeof(ChatSystemModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineSmallMap.MODULE_ID, typeof(SmallMapModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineShape.MODULE_ID, typeof(ShapeModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineMailSystem.MODULE_ID, typeof(MailSystemModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineActivity.MODULE_ID, typeof(ActivityModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineAsynchronousArena.MODULE_ID, typeof(AsynchronousArenaModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineFriend.MODULE_ID, typeof(FriendModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineBossDPS.MODULE_ID, typeof(BossDPSModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineStory.MODULE_ID, typeof(StoryModule)));
        // Here the module type name does not follow its Define class name: Define1v1 pairs with
        // BattleModule. When tracing a module, search by the Define class, not by a guessed type
        // name.
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(Define1v1.MODULE_ID, typeof(BattleModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineHelp.MODULE_ID, typeof(HelpModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineLookOther.MODULE_ID, typeof(LookOtherModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineEquipmentImmediately.MODULE_ID, typeof(EquipmentImmediatelyModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineSkillUnLock.MODULE_ID, typeof(SkillUnLockMudule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineUnion.MODULE_ID, typeof(UnionModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineAddExp.MODULE_ID, typeof(AddExpModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineMessageSystem.MODULE_ID, typeof(MessageSystemModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineClickItemOP.MODULE_ID, typeof(ItemClickOPModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineGamePlayUnLock.MODULE_ID, typeof(GamePlayUnLockMudule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineBattleField.MODULE_ID, typeof(BattleFieldModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineSpotGoldHand.MODULE_ID, typeof(SpotGoldHandMudule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineBrushMan.MODULE_ID, typeof(BrushmanModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefinePlayerGuide.MODULE_ID, typeof(PlayerGuideModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineAward.MODULE_ID, typeof(AwardModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineArmyRank.MODULE_ID, typeof(ArmyRankModule)));
        // DefineAuction, DefineLungCard, DefineKillDevilOrder, DefineOpenGiftBox and
        // DefineSumQuest expose their ID as MOUDLE_ID rather than MODULE_ID. Code that reads these
        // IDs must use that spelling, or it will not compile.
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineAuction.MOUDLE_ID, typeof(AuctionModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineLungCard.MOUDLE_ID, typeof(LungCardModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineSystemSetting.MODULE_ID, typeof(SystemSettingModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineKillDevilOrder.MOUDLE_ID, typeof(KillDevilOrderModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineLuckyDraw.MODULE_ID, typeof(LuckyDrawModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineAnswer.MODULE_ID, typeof(AnswerQuestionModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineLeaderBoard.MODULE_ID, typeof(LeaderBoardModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineOpenGiftBox.MOUDLE_ID, typeof(OpenGiftBoxModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineWorshi.MODULE_ID, typeof(WorshipModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineSoul.MODULE_ID, typeof(SoulModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineSumQuest.MOUDLE_ID, typeof(SumQuestModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineImproveSelf.MODULE_ID, typeof(ImproveSelfModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineMarriage.MODULE_ID, typeof(MarriageModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineBaby.MODULE_ID, typeof(BabyModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineCarnival.MODULE_ID, typeof(CarnivalModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineLifeSkill.MODULE_ID, typeof(LifeSKillModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineUnionFight.MODULE_ID, typeof(UnionFightModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineVip.MODULE_ID, typeof(VipModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineQuestSmallGames.MODULE_ID, typeof(QuestSmallGamesModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineRedEnvalope.MODULE_ID, typeof(RedEnvalopeModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefinePlaza.MODULE_ID, typeof(PlazaModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineHuangYe.MODULE_ID, typeof(HuangYeModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineOperating.MODULE_ID, typeof(OperatingModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineFellow.MODULE_ID, typeof(FellowModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineZone.MODULE_ID, typeof(ZoneModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineQuestJiGuanSuo.MODULE_ID, typeof(QuestJiGuanSuoModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineHint.MODULE_ID, typeof(HintModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineFristRecharge.MODULE_ID, typeof(FristRechargeModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineLimitActivity.MODULE_ID, typeof(LimitActivityModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineAnQi.MODULE_ID, typeof(AnQiModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineTreasure.MODULE_ID, typeof(TreasureModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineShare.MODULE_ID, typeof(ShareModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineClimbingTower.MODULE_ID, typeof(ClimbingTowerModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineTower.MODULE_ID, typeof(TowerModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineTombKing.MODULE_ID, typeof(TombKingModule)));
        // DefineTombKing2 has ID 113, the highest registered here, even though it sits in the
        // middle of the list.
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineTombKing2.MODULE_ID, typeof(TombKing2Module)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineDanYao.MODULE_ID, typeof(DanYaoModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineReincarnation.MODULE_ID, typeof(ReincarnationModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineGroupOnActivity.MODULE_ID, typeof(GroupOnActivityModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineBossHome.MODULE_ID, typeof(BossHomeModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineUnionResFight.MODULE_ID, typeof(UnionResFightModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineSearchShop.MODULE_ID, typeof(SearchShopModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineHuangfei.MODULE_ID, typeof(HuangFeiModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineGodWeapon.MODULE_ID, typeof(GodWeaponModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineUnionAuction.MODULE_ID, typeof(UnionAuctionModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineMoneyHero.MODULE_ID, typeof(MoneyHeroModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineGameNotice.MODULE_ID, typeof(GameNoticeyModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineTransit.MODULE_ID, typeof(TransitModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineHappyClear.MODULE_ID, typeof(HappyClearModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineLongRaid.MODULE_ID, typeof(LongRaidModule)));
        // The map class (ID 104) is registered before the fight class (ID 103); the two are
        // separate modules with their own Define classes.
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineUnionCityFightMap.MODULE_ID, typeof(UnionCityMapModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineUnionCityFight.MODULE_ID, typeof(UnionCityFightModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineUnionResPointFight.MODULE_ID, typeof(UnionResPointFightModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineHeartTower.MODULE_ID, typeof(HeartTowerModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineHideAndSeek.MODULE_ID, typeof(HideAndSeekModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineWater.MODULE_ID, typeof(WaterModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineGoldOrder.MODULE_ID, typeof(GoldOrderModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineStarInvite.MODULE_ID, typeof(StarInviteModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefinePets.MODULE_ID, typeof(PetsModule)));
        SteinModuleFactory.GetInstance().RegistModule(new ModuleRegistry(DefineUnionSoul.MODULE_ID, typeof(UnionSoulModule)));

        // Removing before adding keeps exactly one subscription. Delegates for the same static
        // method compare equal, so -= drops a subscription left by an earlier RegistModules call,
        // and does nothing if there is none. Without this line, a second call would attach the
        // handler twice, and each qualifying UI open would call CloseUI twice.
        SteinModuleManager.GetInstance().moduleUIOpenInvoke -= OnModuleUIOpenInvoke;
        SteinModuleManager.GetInstance().moduleUIOpenInvoke += OnModuleUIOpenInvoke;
    }

    /// <summary>
    /// Handles each UI-open notification that the module manager raises with the owning module and
    /// the UI. If every test in the condition holds, it asks that module to close the UI again, by
    /// the UI's index. The result is that outside combat, a Main-displayer, main-layer UI from any
    /// module except IDs 1, 5, 28 and 1000 is shut as soon as it opens. Inside combat, or on any
    /// other displayer or layer, the UI is left alone.
    /// </summary>
    private static void OnModuleUIOpenInvoke(ASteinModuleBase pModule, ASteinUIBase pUI)
    {
        // The state test runs first, and && short-circuits. So while the core state machine is in
        // IN_COMBAT, the rest of the condition is skipped and neither argument is read. Outside
        // combat, pModule and pUI are both dereferenced, so they must be non-null there. Example:
        // not in combat, RoleBagModule (ID 9) opens a UI with Displayer "Main" and DefaultLayer
        // "main"; all tests pass and it is closed. The same UI opened by ID 28 stays open, and so
        // does one whose layer is "upon_main".
        if (!SteinGameCore.GetInstance().GameMainStateMachine.IsInState(SteinGameCore.CORE_STATE.IN_COMBAT)
        && pModule.ModuleID != 1//DefineMainMenu.MODULE_ID
        && pModule.ModuleID != 5//DefineSceneLoading.MODULE_ID
        && pModule.ModuleID != 1000
        && pModule.ModuleID != 28//DefineStory.MODULE_ID
        && pUI.Displayer == DISPLAYER_MAIN
        && pUI.DefaultLayer == LAYER_MAIN)
        {
            // The close goes through the module that owns the UI, addressed by the UI's own index,
            // so it works for any module without knowing its UI constants. The second argument is
            // passed as null.
            pModule.CloseUI(pUI.UIIndex, null);
        }
    }

    /// <summary>
    /// Login-flow module, ID 1. It is one of the IDs exempt from the close-on-open rule, so its
    /// main-layer screens stay up outside combat. It has three groups: UI indices 0 to 8, operation
    /// codes 0 to 7, and string keys. The groups reuse numbers (UI_MAIN and OP_SDK_INIT_FINISH are
    /// both 0), so a bare value does not say which constant was meant.
    /// </summary>
    public class DefineMainMenu
    {
        public const int MODULE_ID = 1;

        /// <summary>
        /// A contiguous run from 0 to 8. SELECT_ROLE and CREATE_ROLE lack the UI_ prefix but sit in
        /// the same sequence as 4 and 5.
        /// </summary>
        public const int UI_MAIN = 0;
        public const int UI_LOGIN = 1;
        public const int UI_SELECT_SERVER = 2;
        public const int UI_SCENE_LOADING = 3;
        public const int SELECT_ROLE = 4;
        public const int CREATE_ROLE = 5;
        public const int UI_ANNOUCEMENT = 6;
        public const int UI_LOGIN_QUEQUE = 7;
		public const int UI_UPDATE = 8; 

        /// <summary>
        /// Operation codes 0 to 7, contiguous, and numbered independently of the UI indices above.
        /// </summary>
        public const int OP_SDK_INIT_FINISH = 0;
        public const int OP_PRELOAD = 1;
        public const int OP_PRELOAD_FINISH = 2;
        public const int OP_MAINMENU_TWEEN_END = 3;
        public const int OP_UPDATE_CUR_SERVER = 4;
        public const int OP_LOGIN_AND_REGISTER_HIDE = 5;
        public const int OP_OPEN_DOOR_TO_CREATE_ROLE = 6;
        public const int OP_OPEN_DOOR_TO_SELECT_ROLE = 7;

        /// <summary>
        /// Only a few Define classes carry a name string, and the member name varies: MODULE_NAME
        /// here and in Plaza, HuangYe, Operating and Fellow; MOUDLE_NAME in DefineVip; MOUBLE_NAME
        /// in DefineRedEnvalope. Code that needs a module's name must use the member as spelled in
        /// its class.
        /// </summary>
        public const string MODULE_NAME = "MainMenu";

        // Views (prefab names) of the screens above.
        public const string UI_MAIN_KEY = "MainMenuUI";
        /// <summary>
        /// The nine view keys are listed in the same order as the nine UI indices above. The
        /// pairing rests on name and position alone; nothing in this class maps an index to a key.
        /// </summary>
        public const string UI_LOGIN_KEY = "LoginUI";
        public const string UI_SELECT_SERVER_KEY = "SelectServerUI";
        public const string UI_LOADING_KEY = "FirstSceneLoadingUI";
        public const string UI_CHARACTER_SELECTION_KEY = "SelectCharacterUI";
        public const string UI_CREATE_CHARACTER_KEY = "CreateCharacterUI";
        public const string UI_ANNOUNCEMENT_KEY = "AnnoucementUI";
        public const string UI_LOGIN_QUEQUE_KEY = "LoginQuequeUI";
        public const string UI_CONFIRM_UPDATE_KEY = "ConfirmUpdateUI";

        // Widgets of MainMenuUI, by object name.
        public const string WIDGET_TOP_MASK = "TopMask";
        public const string WIDGET_BOTTOM_MASK = "BottomMask";
        public const string WIDGET_LOAD_WARNING_TEXT = "LoadWarningText";
        public const string WIDGET_LOGIN_ROOT = "LoginRoot";
        public const string WIDGET_LOADING_PROGRESS_BAR = "LoadingProgressBar";
        public const string WIDGET_VERSION = "Version";
        public const string WIDGET_TEXTURE = "Texture";
        public const string WIDGET_ANIMATOR = "Animator";
        public const string WIDGET_V18 = "V18";
    }

    /// <summary>
    /// Joystick module, ID 2. UI_MAIN is its only screen; the rest are operation codes. The codes
    /// are not declared in value order: OP_ShiftSkillGuide (15) comes before OP_PRELOAD (13), and 2
    /// to 9 are unused. Check the whole list for a free value before adding one; the current
    /// highest is 21.
    /// </summary>
    public class DefineVirtualJoystick
    {
        public const int MODULE_ID = 2;
        public const int UI_MAIN = 0;

        public const int OP_UPDATE_BUTTONS = 0;
        public const int OP_UPDATE_ONE_BUTTON_ICON = 1;

        /// <summary>
        /// From here the codes jump to 10, leaving a gap after OP_UPDATE_ONE_BUTTON_ICON (1).
        /// </summary>
        public const int OP_ShowOrHideSkillObj = 10;
        public const int OP_DefaultSkillGuide = 11;
        public const int OP_DefaultMoveGuide = 12;
        public const int OP_ShiftSkillGuide = 15;
        public const int OP_PRELOAD = 13;
        public const int OP_ShowOrHideJumpObj = 14;
        public const int OP_SKillUnlock = 16;
        public const int OP_SKILL_ADD_OR_DELETE = 17;
        public const int OP_DisableMove = 18;
        public const int OP_ShowHideAll = 19;
        public const int OP_ShowOrHideSkillRoot = 20;
        public const int OP_ShowHideControl = 21;
    }

    /// <summary>
    /// Character-select constants, ID 3. It has two screen indices declared in reverse value order
    /// (UI_SELECT is 1, UI_CREATE is 0), plus widget object names looked up by string.
    /// </summary>
    public class DefineSelectCharacter
    {
        public const int MODULE_ID = 3;
        public const int UI_SELECT = 1;
        public const int UI_CREATE = 0;

        // Widgets of SelectCharacterUI and SelectRoleItem, by object name.
        public const string WIDGET_ROTATE_ROLE = "RotateRole";
        public const string WIDGET_BG = "Bg";
        public const string WIDGET_ROLE_TEXTURE = "RoleTexture";
        public const string WIDGET_ROLE_DETAIL = "RoleDetail";
        public const string WIDGET_ROLE_CONTAINER = "RoleContainer";
        public const string WIDGET_ROLE_ITEM = "RoleItem";
        public const string WIDGET_ROLE_INFO = "RoleInfo";
        public const string WIDGET_ROLE_DELETE = "RoleDelete";
        public const string WIDGET_CREATE_ROLE = "CreateRole";
        public const string WIDGET_DELETE_ROLE = "DeleteRole";
        public const string WIDGET_SELECT_CAREA = "SelectCarea";
        public const string WIDGET_UN_SELECT_CAREA = "UnSelectCarea";
        public const string WIDGET_SELECT_NAME = "SelectName";
        public const string WIDGET_UN_SELECT_NAME = "UnSelectName";
        public const string WIDGET_CAREER_ATTR3 = "CareaAttr3";
    }

    /// <summary>
    /// HUD module, ID 4. It has one screen and operation codes in three bands: 0 to 2, 10 to 11,
    /// and 21 to 26. UI_MAIN and OP_ADD_CHARACTER are both 0, which is harmless as long as each is
    /// passed to the matching kind of call.
    /// </summary>
    public class DefineCharacterHud
    {
        public const int MODULE_ID = 4;
        public const int UI_MAIN = 0;
        public const int OP_ADD_CHARACTER = 0;
        public const int OP_REMOVE_CHARACTER = 1;
        public const int OP_PRELOAD = 2;
        public const int OP_RemoveHudByType = 10;
        public const int OP_AddHudByType = 11;
        public const int OP_SET_SCREEN_BLUR = 21;
        public const int OP_SET_SCREEN_PLAYERNAME = 22;
        public const int OP_SHOW_HIDE_HUD = 23;
        public const int OP_SHOW_HUD_BY_TYPE = 24;
        public const int OP_HIDE_HUD_BY_TYPE = 25;
        public const int OP_REMOVE_HUD = 26;
    }

    /// <summary>
    /// Scene-loading module, ID 5, one of the IDs exempt from the close-on-open rule. Its two UI
    /// indices (0, 1) and two operation codes (PreLoad 0, OP_DragItem 1) use the same values.
    /// </summary>
    public class DefineSceneLoading
    {
        public const int MODULE_ID = 5;
        public const int UI_MAIN = 0;
        public const int FINER_TOUCH_UI = 1;

        /// <summary>
        /// Unlike most classes, the preload code here has no OP_ prefix and is 0, not the 999
        /// several other modules use under the name OP_PRELOAD.
        /// </summary>
        public const int PreLoad = 0;
        public const int OP_DragItem = 1;

    }

    /// <summary>
    /// Revive module, ID 6, with a single screen index.
    /// </summary>
    public class DefineResurrection
    {
        public const int MODULE_ID = 6;
        public const int UI_MAIN = 0;
    }

    /// <summary>
    /// Role-head module, ID 7, the largest constant list here. Screen indices and operation codes
    /// share one numbering without consistent prefixes, and several names hold the same value.
    /// JumpTargetUI and MainFunctionList are both 10. UI_TASK_ACHIEVE_SKILL and TASK_ACHIEVE_SHOW
    /// are both 101. UI_PRESTIGE_UP and SPECIAL_UI_ADD are both 121, and UI_LIGHT_UP and
    /// SPECIAL_UI_NEXT are both 122. A C# switch cannot have two case labels with the same value,
    /// so such pairs can't be separate cases of one switch.
    /// </summary>
    public class DefineRoleHead
    {
        public const int MODULE_ID = 7;

        public const int UI_MAIN = 0;
        public const int POP_TEXT_UI = 2;
        public const int BUFF_UI = 3;
        public const int BossShoutUI = 4;
        public const int SecMainFunction = 5;
        public const int PK_TYPE_SELECT_UI = 6;
        public const int Fight = 7;
        public const int CountDown = 8;
        public const int GetItemMethod = 9;
        public const int JumpTargetUI = 10;
        /// <summary>
        /// Holds the same value, 10, as JumpTargetUI on the line above.
        /// </summary>
        public const int MainFunctionList = 10;
        public const int MainFunctionHint = 11;
        public const int FunctionOpen = 12;
        public const int FunctionRefresh = 13;
        /// <summary>
        /// Declared after FunctionRefresh but valued 0, the same as UI_MAIN. Declaration order in
        /// this class says nothing about value order.
        /// </summary>
        public const int POP_TEXT = 0;
        public const int NewPlayerGuide = 14;
        public const int OP_PRELOAD = 15;

        public const int Play_Notice = 16;
        public const int Opt_HideGatherFinger = 17;
        public const int MainFunctionUpdate = 18;
        public const int MainFunctionRemove = 19;
        public const int OpenORClosePlayNotice = 20;
        public const int PlayerOperationUI = 21;
        public const int CallPlayerOperationOpen = 22;
        public const int CallPlayerOperationClose = 23;

        public const int TREASURE_UI = 24;
        public const int TREASURE_REFRESH = 25;
        public const int TREASURE_USE = 26;

        public const int MAIN_UI_SET_MAPNAME = 27;
        public const int SHOW_HIDE_ROLE_HEAD = 28;
        public const int SHOW_SCENE_EFFECT = 29;
        public const int SHOW_CHANGE_SCENE_EFFECT = 30;
        public const int MAP_POINTER_DIR = 31;

        public const int UI_CHAPTER_TIP = 32;
        public const int OP_CHAPTER_TIP_NOTIFY = 33;
        public const int OP_CHAPTER_TIP_MODIFY = 34;
        public const int OP_OpenFunction = 35;
        public const int SHOW_ROLE_HEAD = 36;
        public const int OP_OpenRoleMenu = 37;
        public const int ROLE_LEVEL_MAX = 38;

        public const int PAUSE_BMG = 40;
        public const int SPEEDUP = 50;
        public const int SET_FJDX = 61;
        public const int SHOW_DOUBLE_EXP = 62;

        public const int PLAYTIME_START = 63;
        public const int PLAYTIME_STOP = 64;
        public const int PLAY_CLOCK_TIME_START = 65;
        public const int PLAY_CLOCK_TIME_STOP = 66;

        public const int MATCH_START = 67;
        public const int MATCH_STOP = 68;
        public const int MAP_BTN_UI = 70;
        public const int EFFECT_UI = 71;
        public const int Opt_ShowHide_OrganBtn = 80;
        public const int Opt_Click_OrganBtn = 81;

        public const int Hide_Vip_Tips = 82;
        public const int NEW_NAME_UI = 90;
        public const int SoulGuide = 91;

        public const int INSTANCE_WAVE_COUNT_DOWN = 95;
        public const int WeatherChange = 96;
        public const int ViewAngleChange = 97;
        public const int HideScreenUIMask = 98;
        public const int UI_TASK_ACHIEVE = 100;
        public const int UI_TASK_ACHIEVE_SKILL = 101;

        /// <summary>
        /// 101 is also UI_TASK_ACHIEVE_SKILL, two lines up.
        /// </summary>
        public const int TASK_ACHIEVE_SHOW = 101;
        public const int TASK_ACHIEVE_UPDATE = 102;
        public const int TASK_ACHIEVE_CLOSE = 103;
        public const int REFRESH_TRANSFORM = 105;

        public const int UI_PLAY_HINT = 110;
        public const int UI_ENTER_SCENE = 111;
        public const int UI_LEVELUP = 120;
        public const int UI_PRESTIGE_UP = 121;
        public const int UI_LIGHT_UP = 122;

        /// <summary>
        /// These two repeat 121 and 122, the values of UI_PRESTIGE_UP and UI_LIGHT_UP.
        /// </summary>
        public const int SPECIAL_UI_ADD = 121;
        public const int SPECIAL_UI_NEXT = 122;
        public const int CHAT_BOTTOM = 130;
        public const int SOUL_GATHER_UI = 140;
        public const int Task_Achieve_CheckGuide = 150;
        public const int OP_XianMoJing_Tip_Guide = 160;

        public const int UI_LEVELUP_GENERAL = 161;
        public const int REFRESH_MENU = 200;
        public const int LIFESKILL_AUTO_GATHER = 210;
        public const int TREASURE_AUTO = 211;
        public const int REFRESH_HEAD = 220;
    }

    /// <summary>
    /// Quest module, ID 8. Screen indices run 1 to 12, plus SAVE_TEMP at 20. The operation codes
    /// start at 7, so from 7 to 14 each code shares its number with a screen index. SAVE_TEMP and
    /// TEAM_REFRESH are both 20.
    /// </summary>
    public class DefineQuest
    {
        public const int MODULE_ID = 8;

        public const int QUEST_SIMPLE = 1;
        public const int QUEST_DETAIL = 2;
        public const int QUEST_Gather_Progress = 3;
        public const int QUEST_Complete = 4;
        public const int QUEST_GetItem = 5;
        public const int NPCFunctionOrIdleTalk = 6;
        public const int UI_SKILLNAME = 7;
        public const int UI_RENAME = 8;
        public const int UI_Chapter = 9;
        public const int UI_GAMEPLAY_TRAILER = 10;
        public const int UI_MIRROR_TALK = 11;
        public const int UI_START_GAME_INSTANCE_GOAL = 12;
        /// <summary>
        /// 20 is also TEAM_REFRESH below.
        /// </summary>
        public const int SAVE_TEMP = 20;

        /// <summary>
        /// This code band starts at 7 and overlaps UI_SKILLNAME through UI_START_GAME_INSTANCE_GOAL
        /// by value.
        /// </summary>
        public const int operatBreakProgress = 7;
        public const int operatRemoveQuest = 8;
        public const int operatPlayerGuide = 9;
        public const int operatGuideQuestIdle = 10;
        public const int operatQuestClick = 11;
        public const int Opt_UpdateQuest = 12;
        public const int Opt_QuestPlayerStop = 13;
        public const int Opt_ShowQuestDoing = 14;

        public const int TEAM_REFRESH = 20;
        public const int TEAM_CHANGE_MEMBER = 21;
        public const int TEAM_FOLLOW = 22;
        public const int TEAM_BTN = 24;
        public const int TEAM_MEMBER_SEAT = 25;

        public const int TASK_REFRESH = 30;
        /// <summary>
        /// DefineRoleHead also has OP_CHAPTER_TIP_NOTIFY and OP_CHAPTER_TIP_MODIFY with these
        /// values. They are separate constants: changing one class's value leaves the other
        /// unchanged.
        /// </summary>
        public const int OP_CHAPTER_TIP_NOTIFY = 33;
        public const int OP_CHAPTER_TIP_MODIFY = 34;

        //national_fight
        public const int GOAL_SHOW = 40;
        public const int GOAL_CONDITION_UPDATE = 41;
        public const int GOAL_CLOSE = 42;
        public const int CityBattle_ShowBattleInfo = 43;
        public const int CityBattle_HideBattleInfo = 44;
        public const int YAOXIAN_SHOW = 50;
        public const int YAOXIAN_HIDE = 51;
    }

    /// <summary>
    /// Bag module, ID 9. It has sparse screen indices (0, 5, 7, 10, 11), operation codes 20 to 36,
    /// CloseGuide at 100, and OP_PRELOAD at 999.
    /// </summary>
    public class DefineRoleBag
    {
        public const int MODULE_ID = 9;
        public const int UI_BG = 0;
        public const int UI_RoleBag = 5;
        public const int UI_EXTENDGOODSCELL = 7;
        public const int UI_WAREHOUSE = 10;
        public const int UI_DeCompress_Succ = 11;

        public const int Opt_LightUpInfo = 20;
        public const int Opt_LightUpInfo2 = 21;
        public const int DECOMPOSE_SUCCESS = 22;
        public const int CLOSE_TIPS = 23;
        public const int SHOW_TIPS = 24;
        public const int SHOW_ROLE = 30;
        public const int GODWEAPON_GET = 36;
        public const int CloseGuide = 100;
        /// <summary>
        /// 999 under the name OP_PRELOAD recurs in Shop, OutfitProcess, SkillUnLock, Union, Soul,
        /// Fellow and AnQi. In other classes the same name has other values: 1 in MainMenu, 13 in
        /// VirtualJoystick, 2 in CharacterHud, 15 in RoleHead. Always qualify it by its class.
        /// </summary>
        public const int OP_PRELOAD = 999;
    }

    /// <summary>
    /// Tips module, ID 10. Tip screens and refresh codes share one run from 0 to 12. No value
    /// repeats, and 2 and 3 are unused. REFRESH_PROPERTY (6) is declared after BABY_EQUIP_TIP (8),
    /// so scan the whole list for a free value.
    /// </summary>
    public class DefineTips
    {

        public const int MODULE_ID = 10;
        public const int OUTFIT_UI = 0;
        public const int GOODS_UI = 1;
        public const int Wing_UI = 4;
        public const int UI_EQUIPINHERIT = 5;
        public const int BrushMan_UI = 7;
        public const int BABY_EQUIP_TIP = 8;
        public const int REFRESH_PROPERTY = 6;
        public const int STAR_RETURN_UI = 9;
        public const int REFRESH_LOOK_SUITINFO = 10;
        public const int GODWEAPON_TIP_UI = 11;
        public const int GOODS_TIP_GET_ITEM_INFO = 12;
    }

    /// <summary>
    /// Leading-role module, ID 11. Screens use 0, 1, 3 and 4; the other codes use 1 to 9.
    /// TITLE_WEAR and UI_MAIN are both 1.
    /// </summary>
    public class DefineLeadingRole
    {
        public const int MODULE_ID = 11;
        public const int UI_BG = 0;
        public const int UI_MAIN = 1;
        public const int UI_TITLE = 3;
        public const int UI_HEAD_SWITCH_UI = 4;

        /// <summary>
        /// The title codes skip 3. TITLE_ATTRI_UPDATE is 4, which is also UI_HEAD_SWITCH_UI.
        /// </summary>
        public const int TITLE_WEAR = 1;
        public const int TITLE_OFF = 2;
        public const int TITLE_ATTRI_UPDATE = 4;

        public const int World_Level_Detail = 5;
        public const int SHOW_ROLE = 6;
        public const int Close_Guide = 7;

        public const int REFRESH_TRANSIT_LEVEL = 8;
        public const int HEAD_CHANGE_INVOKE = 9;
    }

    /// <summary>
    /// Shop module, ID 12. The nine values here are all distinct: screens 0, 1, 4 and 7; operations
    /// 3, 8, 10 and 11; and OP_PRELOAD at 999.
    /// </summary>
    public class DefineShop
    {
        public const int MODULE_ID = 12;
        public const int UI_MAIN = 0;
        public const int UI_BUY = 1;
        public const int UI_S_REFRESH = 4;
        public const int UI_Common_Shop = 7;
        public const int Opt_GuideClose = 8;
        public const int Opt_UpdateShop = 10;
        public const int Opt_RefreshUpdateShop = 11;
        /// <summary>
        /// Valued 3 although declared last among the Opt_ codes; it fills the gap between UI_BUY
        /// and UI_S_REFRESH.
        /// </summary>
        public const int Opt_OpenBuyCommonUI = 3;
        public const int OP_PRELOAD = 999;
    }

    /// <summary>
    /// Equipment-processing module, ID 13. Screens use 0 to 18 without 9. Operations fill 0 to 28
    /// exactly once, then sit in bands spaced by tens: making at 39 to 50, god upgrade at 60 to 62,
    /// god strengthening at 70 to 71, flying at 80 to 82, and OP_PRELOAD at 999. A new flying code
    /// would take 83, the next free value in its band.
    /// </summary>
    public class DefineOutfitProcess
    {
        public const int MODULE_ID = 13;
        public const int UI_MAIN = 0;
        public const int UI_STRENGTH = 1;
        public const int UI_UPGRADE = 2;
        public const int UI_GEMINLAY = 3;
        public const int UI_SYNTHESIS = 4;
        public const int UI_INHERIT = 5;
        public const int UI_SYNTHESIS_CONFIRM = 6;
        public const int UI_STRENGTHFIVERESP = 7;
        public const int UI_PRECISION = 8;
        public const int UI_MAKE = 10;
        public const int UI_GOLDBODY_MAKE = 11;
        public const int UI_UPGRADE_GOD = 12;
        public const int UI_MAIN_GOD = 13;
        public const int UI_STRENGTH_GOD = 14;
        public const int UI_STRENGTH_GOD_SELECT = 15;
        public const int UI_INLAY_LEVELUP = 16;
        public const int UI_FLY_GOD = 17;
        public const int UI_FLY_CONFIRM = 18;

        /// <summary>
        /// Although declared out of order (16 to 18 appear before 13 to 15), codes 0 to 28 each
        /// appear once, so 29 is the next free value below the making band.
        /// </summary>
        public const int UPDATE_DATA = 0;
        public const int REQUEST_DATA_STRENGTH = 1;
        public const int REQUEST_DATA_ITEM = 2;
        public const int UPDATE_ITEM = 3;
        public const int REMOVE_ITEM = 4;
        public const int UPDATE_ATTR = 5;
        public const int UPDATE_DATA_STRENGTH = 6;
        public const int UPDATE_DATA_UPGRADE = 7;
        public const int UPDATE_DATA_INLAY = 8;
        public const int SWITCH_UI = 9;
        public const int REQUEST_DATA_UPGRADE = 10;
        public const int REQUEST_DATA_INLAY = 11;
        public const int REQUEST_DATA_STRENGTH_AFTER = 12;
        /// <summary>
        /// Valued 16 though it follows REQUEST_DATA_STRENGTH_AFTER (12). Values 13 to 15 are
        /// declared further down.
        /// </summary>
        public const int REQUEST_DATA_STRENGTH_FAILED = 16;
        public const int Polish_Index_Select = 17;
        public const int Polish_Item_CanNot = 18;
        public const int CLOSEUI_INMODULE = 13;
        public const int Opt_GenInlay_Select = 14;
        public const int Opt_CloseGuide = 15;
        public const int UPDATE_DATA_SYNTHESISI = 19;
        public const int SYNTHESIS_SUC_RESULT = 20;
        public const int SYNTHESIS_ITEMCLICK = 21;
        public const int PLAY_EFFECT = 22;
        public const int CLICK_TIP = 23;
        public const int TIP_DATA_BACK = 24;
        public const int REQUEST_DATA_PRECISION = 25;
        public const int REQUEST_DATA_PRECISION_SUCCESS = 26;
        public const int REQUEST_DATA_PRECISION_FAIL = 27;
        public const int UPDATE_DATA_PRECISION = 28;

        //Making

        public const int MAKE_PHASE_DATA = 40;
        public const int MAKE_MODE1 = 41;
        public const int MAKE_QUALITY_DATA = 42;
        public const int MAKE_MODE2 = 43;
        public const int MAKE_SUCCESS = 44;
        public const int MAKE_SET_CUR_EQUIP = 45;
        public const int MAKE_SET_PHASE_QUALITY_FOCUS = 46;
        public const int MAKE_SET_PHASE = 47;
        public const int MAKE_SET_QUALITY = 48;
        public const int MAKE_SET_STRENGTH = 49;
        public const int MAKE_PROGRESS = 39;
        public const int REFRESH_SUITINFO = 50;

        //upgradeGod      
        public const int UPGRADE_GOD_REQUEST = 60;
        public const int UPGRADE_GOD_SUCCESS = 61;
        public const int UPGRADE_GOD_SELECT = 62;

        //strengthGod
        public const int STRENGTH_GOD_REQUEST = 70;
        public const int STRENGTH_GOD_SUCCESS = 71;

        //FlyGod
        public const int FLY_GOD_REQUEST = 80;
        public const int FLY_GOD_SUCCESS = 81;
        public const int FLY_GOD_SELECT = 82;

        public const int OP_PRELOAD = 999;
    }

    /// <summary>
    /// Instance module, ID 14. Screen indices and a large set of operation codes share one
    /// numbering, so equal values belong to different groups. COUNT_DOWN_TIP_UI and QUIT_INSTANCE
    /// are both 10. TOWER_UI and TEAM_INSTANCE_BUTTON_REFRESH are both 15. UI_COPY_DETAIL and
    /// INSTANCE_WEEK_UPDATE_DATA are both 30. Read the name, not the number.
    /// </summary>
    public class DefineInstance
    {
        public const int MODULE_ID = 14;
        public const int COUNT_DOWN_TIP_UI = 10;
        public const int INSTANCE_BEGIN_TIP = 13;

        public const int TOWER_UI = 15;
        //通讯//
        public const int RECEIVE_CHAPTER_DATA = 0;
        public const int RefreshCard = 1;
        public const int SWEEP_DATA = 2;
        public const int UPDATE_BOX = 3;
        public const int RECEIVE_TEAM_DATA = 4;
        public const int RECEIVE_DAILY_DATA = 5;
        public const int GRADE_NOTIFY = 6;
        public const int NEXT_SHIPMENT_MONSTER = 7;
        public const int GRADE_STATE_CHANGE = 8;
        public const int INSTANCE_RESULT = 9;
        public const int QUIT_INSTANCE = 10;
        public const int MATCH_STATE = 11;

        public const int OPEN_CHAPTER_INSTANCE = 13;
        public const int OPEN_TOWER_INSTANCE_RESULT = 14;
        public const int TEAM_INSTANCE_BUTTON_REFRESH = 15;
        public const int INSTANCE_COUNT_DOWM_NOTIFY = 16;
        public const int UPDATE_DAILY_DATA = 17;
        public const int UPDATE_TOWER_RESET = 18;
        public const int UPDATE_TOWER_SWEEP = 19;
        public const int MARRYANSER_WAITFORSTART = 20;
        public const int MARRYANSER_REFRESHQUESTION = 21;
        public const int MARRYANSER_QUESTIONRESULT = 22;

        public const int INSTANCE_WEEK_UPDATE_DATA = 30;
        public const int INSTANCE_AUCTION = 31;
        public const int INSTANCE_AUCTION_SHOW_BTN = 32;
        public const int INSTANCE_AUCTION_CLOSE = 33;
        public const int INSTANCE_WEEK_RECUIT_CD = 34;
        public const int INSTANCE_WEEK_REFRESH_FOLLOW = 35;
        public const int INSTANCE_WEEK_CONTINUE_FIGHT = 36;

        public const int INSTANCE_PHASE_UI = 19;
        public const int COPY_DETAIL_MATCH = 40;
        public const int COPY_DETAIL_GUIDE = 41;
        public const int INSTANCE_BOSS_TIP_UI = 21;
        public const int INSTANCE_MARRIEDANSWER_UI = 22;
        public const int INSTANCE_MARRIEDANSWER_REWARD_UI = 23;

        public const int MASTERCLIMB_REWARD_UI = 24;
        public const int MASTERCLIMB_FAILED = 25;
        public const int UI_INSTANCE_WEEK = 26;

        public const int UI_INSTANCE_AUCTION = 27;
        public const int UI_INSTANCE_AUCTION_COMPLETE = 28;

        public const int UI_INSNTACE_WEEK_DEAD = 29;

        public const int UI_COPY_DETAIL = 30;
        public const int UI_COPY_TEAM_DETAIL = 31;

        public const int RESULT = 32;

        public const int UI_INSTANCE_TOP = 33;
        /// <summary>
        /// Codes 60 to 70 form an unbroken band, so the next free value in it is 71.
        /// </summary>
        public const int INSTANCE_RESTART = 60;
        public const int INSTANCE_PANEL_SHOW = 61;
        public const int CLOSE_ALL_TOWN_UI = 62;
        public const int INSTANCE_COPY_FIELD_OPEN_UI = 63;
        public const int INSTANCE_ADD_LOGIC = 64;
        public const int INSTANCE_FAILED_ENTER_REQMESSAGE = 65;
        public const int TOWER_RESULT_COUNT_DOWN_LOGIC_FINISH = 66;
        public const int COPY_ENERGY_ADD_RESULT = 67;
        public const int INSTANCE_PERSONALISE_INVINCIBLE_TIME = 68;
        public const int START_END_DUNGEON_TIMER = 69;
        public const int INSTANCE_BOSSREFRESH_TIME_NOTIFY = 70;
    }

    /// <summary>
    /// Equipment-decompose constants, ID 16: two screen indices and three Operate_ codes at 10 to
    /// 12.
    /// </summary>
    public class DefineEquipDecom
    {
        public const int MODULE_ID = 16;
        public const int UI_MAIN = 0;
        public const int UI_Succ = 1;

        public const int Operate_Add = 10;
        public const int Operate_ChipMsg = 11;
        public const int Operate_SoulInfoMsg = 12;
    }

    /// <summary>
    /// Practice module, ID 17, with one screen index.
    /// </summary>
    public class DefinePractice
    {
        public const int MODULE_ID = 17;
        public const int UI_MAIN = 0;
    }

    /// <summary>
    /// Mail module, ID 19, with two screen indices. DefineFriend separately holds its own mail
    /// screen indices at 20 and 21.
    /// </summary>
    public class DefineMailSystem
    {
        public const int MODULE_ID = 19;
        public const int UI_MAIN = 0;
        public const int UI_DELECONFIRM = 1;
    }

    /// <summary>
    /// Team module, ID 20. Screens use 0 to 2, 4 and 5. CHANGE_JOIN_CONFIRM is 21, away from the
    /// screen range.
    /// </summary>
    public class DefineTeam
    {
        public const int MODULE_ID = 20;
        public const int UI_MAIN = 0;
        public const int UI_CREATE_TEAM = 1;
        public const int UI_MEMBER = 2;
        public const int UI_INVITE = 4;
        public const int UI_FOLLOW_INVITE = 5;

        public const int CHANGE_JOIN_CONFIRM = 21;
    }

    /// <summary>
    /// Chat module, ID 21. Screens use 0 to 4, 6 to 10, and 20. Chat codes restart at 0, so several
    /// equal screen indices: CHAT_MESSAGE_ADD_FACE and UI_MAIN are both 0, and CHAT_BOTTOM_REFRESH
    /// and UI_ChatSetting are both 6.
    /// </summary>
    public class DefineChatSystem
    {
        public const int MODULE_ID = 21;
        public const int UI_MAIN = 0;
        public const int UI_BOTTOM = 1;
        public const int UI_VOICE = 2;
        public const int UI_TOPBROADCAST = 3;
        public const int UI_FACE = 4;
        public const int UI_ChatSetting = 6;
        public const int UI_EVERYUI_CHAT = 7;
        public const int UI_TRUMPET = 8;
        public const int UI_VISIT_ANCHOR_SELECT = 9;
        public const int UI_CHAT_BULLET_SCREEN = 10;

        public const int UI_BottomHide = 20;

        /// <summary>
        /// Chat operation codes: 0, 1, 6 to 8, 14, 22 to 28, and 30 to 36.
        /// </summary>
        public const int CHAT_MESSAGE_ADD_FACE = 0;
        public const int CHAT_STOP_RECORD = 1;

        public const int CHAT_BOTTOM_REFRESH = 6;
        public const int CHAT_OPEN_BROASTCAST = 7;

        public const int CHAT_EVERY_REFRESH = 8;

        public const int CHAT_MESSAGE_DEL_FACE = 14;
        public const int CHAT_MESSAGE_REFRESH = 22;

        public const int CHAT_MESSAGE_SEND_SUCCESS = 23;
        public const int CHAT_MAIN_UI_DOWN = 24;
        public const int CHAT_BOTTOM_ANGLEVIEW = 25;

        public const int CHAT_SHOW_OTHER = 26;
        public const int CHAT_AUTO_FIGHT = 27;
        public const int CHAT_REMOVE_PLAYER = 28;

        public const int CHAT_ANCHOR_INIT = 30;
        public const int CHAT_ANCHOR_CONTENT = 31;
        public const int CHAT_ANCHOR_EXIT = 32;
        public const int CHAT_ANCHOR_INITTITLE = 33;
        public const int CHAT_MOUNT_GUIDE = 34;
        public const int Bullet_Msg_Notify = 35;
        public const int Anchor_Active_Notify = 36;
    }

    /// <summary>
    /// Mini-map module, ID 22. Screens use 0 to 2 and 10 to 12. The three OP_ codes (1 to 3)
    /// overlap UI_WorldMap and UI_WorldTransConfirm by value.
    /// </summary>
    public class DefineSmallMap
    {
        public const int MODULE_ID = 22;
        public const int UI_MAIN = 0;
        public const int UI_WorldMap = 1;
        public const int UI_WorldTransConfirm = 2;

        public const int UI_Terminate = 10;
        public const int UI_NearPlayer = 11;
        public const int UI_Period = 12;

        /// <summary>
        /// OP_SHOW_MONSTER_POS shares 1 with UI_WorldMap, and OP_SEND_TRANS shares 2 with
        /// UI_WorldTransConfirm.
        /// </summary>
        public const int OP_SHOW_MONSTER_POS = 1;
        public const int OP_SEND_TRANS = 2;
        public const int OP_RESET_LINE_STATE = 3;
    }

    /// <summary>
    /// Appearance module, ID 23. Screens run 0 to 7. The codes sit in bands at 10 to 14, 20 to 26,
    /// and 30, plus PLAY_GUIDE at 99, so no code equals a screen index.
    /// </summary>
    public class DefineShape
    {
        public const int MODULE_ID = 23;
        public const int UI_MAIN = 0;
        public const int UI_SHAPE = 1;
        public const int UI_FASHION = 2;
        public const int UI_GODWEAPON = 3;
        public const int UI_WARDROBE = 4;
        public const int UI_WARDROBE_UPGRADE = 5;
        public const int UI_WARDROBE_SELECT = 6;
        public const int UI_WARDROBE_ATTRI = 7;

        public const int FASHION_WEAR_OFF = 10;
        public const int FASHION_DETAIL = 11;
        public const int FASHION_BUY = 12;
        public const int FASHION_UPGRADE = 13;
        public const int FASHION_TRY_TIMEOUT = 14;
        
        public const int TRAIN_LIST_SELECT = 20;
        public const int BOOK_LIST_SELECT = 21;
        public const int TRAIN_REFRESH = 22;
        public const int TRAIN_RESULT = 23;
        public const int BOOK_WEAR = 24;
        public const int BOOK_ACTIVE = 25;
        public const int SHAPE_SWITCH = 26;
        public const int WARDROBE_LEVELUP = 30;

        public const int PLAY_GUIDE = 99;
    }

    /// <summary>
    /// Activity module, ID 24. All values here are distinct, but declaration order is not value
    /// order. UI_YAOXIAN_BATTLE (17) comes after UI_MASTERCLIMBUI (19), and UI_YAOXIAN2 (29) before
    /// UI_COMMON_PANEL (28). The later bands are 40, 60, 70, 80 and 90 to 94.
    /// </summary>
    public class DefineActivity
    {
        public const int MODULE_ID = 24;
        public const int UI_Main = 0;
        public const int UI_FieldBoss = 4;
        public const int UI_RewardBoxUI = 7;
        public const int UI_GiveExpUI = 8;
        public const int UI_YAOXIAN = 15;
        public const int UI_Calendar = 16;
        public const int UI_MARRIEDANSWER = 18;
        public const int UI_MASTERCLIMBUI = 19;
        public const int UI_YAOXIAN_BATTLE = 17;
        public const int UI_YAOXIAN2 = 29;

        public const int UI_COMMON_PANEL = 28;
        public const int UI_RefreshActivityPanel = 20;
        public const int UI_ActivityBoxReward = 21;

        public const int UI_SQUAREDANCE = 22;
        public const int UI_SQUAREDANCE_PROGRESS = 23;
        public const int UI_KillManyMonsterMainUI = 24;
        public const int UI_KillManyMonsterBattleUI = 25;

        public const int SHOW_LIST = 40;

        //soul gather
        public const int UI_SoulGatherUI = 60;
        public const int UI_SDK_PIC_INTRO = 70;

        public const int OP_YanWU_Prepare = 80;

        //yao xian
        public const int YAOXIAN_GOAL_SHOW = 90;
        public const int YAOXIAN_UPDATE_TOP = 91;
        public const int YAOXIAN_UPDATE_INFO = 92;
        public const int YAOXIAN_HELP = 93;
        public const int YAOXIAN_MONSTER = 94;

    }

    /// <summary>
    /// Arena module, ID 25. Screens use 0 to 3 and 5 to 9. The two OPERATE_ codes, 6 and 7, equal
    /// UI_ENTERCOMBAT_TIP and UI_BUYNUM_TIP.
    /// </summary>
    public class DefineAsynchronousArena
    {
        public const int MODULE_ID = 25;
        public const int UI_MAIN = 0;
        public const int UI_RANK = 1;
        public const int UI_REWARD_DAY = 2;
        public const int UI_FIGHT_RESULT = 3;
        public const int UI_HIGHEST_RANK = 5;
        public const int UI_ENTERCOMBAT_TIP = 6;
        public const int UI_BUYNUM_TIP = 7;
        public const int UI_RANKITEM_OP = 8;
        public const int UI_COUNTDOWN = 9;

        /// <summary>
        /// These reuse 6 and 7 from the screen list above, so they must go to an operation call,
        /// not a UI call.
        /// </summary>
        public const int OPERATE_UPDATE_ROBOTS = 6;
        public const int OPERATE_UPDATE_CHALLENGE_NUM = 7;
    }

    /// <summary>
    /// Friend module, ID 26. Screens use 0 to 9 and 15 to 22, which include mail and invite
    /// screens. The operation codes are 0 to 16, 30 to 36, 41 to 47 and 51 to 52, so codes 0 to 9
    /// and 15 to 16 share values with screens.
    /// </summary>
    public class DefineFriend
    {
        public const int MODULE_ID = 26;
        public const int UI_MAIN = 0;
        public const int UI_FRIEND = 1;
        public const int UI_ADD = 2;
        public const int UI_BLACK_LIST = 3;
        public const int UI_SECOND_CONFIRM = 4;
        public const int UI_SENT_FLOWER = 5;
        public const int UI_SOCIAL_ENEMY_UI = 6;
        public const int UI_SOCIAL_WANTED_UI = 7;
        public const int UI_GIFT_HINT = 8;
        public const int UI_SDK_FRIEND = 9;
        public const int UI_MASTER = 15;
        public const int UI_MASTER_LIST = 16;
        public const int UI_MASTER_LEVEL = 17;
        public const int UI_MASTER_AWARD = 18;
        public const int UI_FRIEND_ADVANCE = 19;
        public const int UI_MAIL_MAIN = 20;
        public const int UI_MAIL_DELECONFIRM = 21;
        public const int UI_PDSDK_INVITE_UI = 22;

        /// <summary>
        /// Operation band 0 to 16, counted independently of the screen indices above.
        /// </summary>
        public const int FRIEND_SEARCH = 0;
        public const int FRIEND_ADD = 1;
        public const int FRIEND_REFRESH = 2;
        public const int BLACK_REFRESH = 3;
        public const int FRIEND_DEL = 4;
        public const int FRIEND_RELATION_CHANGE = 5;
        public const int FRIEND_SAYHI_SUCCESS = 6;
        public const int UI_CALL_SOCIAL_ENEMY_OPEN = 7;
        public const int UI_CALL_SOCIAL_ENEMY_ISSUEWANTED = 8;
        public const int UI_CALL_SOCIAL_WANTED_REMOVE = 9;
        public const int FRIEND_MAIN_UI_DOWN = 10;
        public const int FRIEND_MAIN_ADD_FACE = 11;
        public const int FRIEND_MAIN_DEL_FACE = 12;
        public const int FRIEND_MAIN_CHAT = 13;
        public const int FRIEND_TALK = 14;
        public const int FRIEND_MAIN_SEND_SUCCESS = 15;
        public const int FRIEND_ADVANCE_REFRESH = 16;
        public const int MASTER_LIST_REFRESH = 30;
        public const int MASTER_REFRESH = 31;
        public const int MASTER_TARGET_REFRESH = 32;
        public const int MASTER_AWARD_VIEW = 33;
        public const int MASTER_TARGET_UPDATE = 34;
        public const int MASTER_APPLY_RESULT = 35;
        public const int MASTER_LEVEL_TITLE_ATTRI = 36;
        public const int OP_MAIL_REFRESH_LIST = 41;
        public const int OP_MAIL_REFRESH_CONTANT = 42;
        public const int OP_MAIL_REQ_LIST = 43;
        public const int OP_MAIL_REFRESH_REWARD = 44;
        public const int OP_SDK_FRIEND_SEND_REFRESH = 45;
        public const int OP_SDK_FRIEND_RCV_REFRESH = 46;
        public const int OP_SDK_INVITE_BACK = 47;

        public const int OP_PDSDK_INVITE_GET_REWARD = 51;
        public const int OP_PDSDK_INVITE_INPUT_CODE = 52;
    }

    /// <summary>
    /// Boss damage-ranking module, ID 27. Screens run 0 to 8. The refresh codes run 0 to 8 without
    /// 5, and INSPRITE and CLEAR_NUM are both 4. UI_OPEN_BOX_REFRESH and UI_OPEN_SPC_BOX_REFRESH
    /// carry a UI_ prefix but sit in the code list, and they reuse 7 and 8.
    /// </summary>
    public class DefineBossDPS
    {
        public const int MODULE_ID = 27;
        public const int UI_MAIN = 0;
        public const int UI_IN_BOSSDPS = 1;
        public const int UI_OPEN_BOX = 2;
        public const int UI_OPEN_BOX_PANEL = 3;
        public const int UI_IN_BOSSDPS_INSPRITE = 4;

        public const int UI_BOX_FIVE = 5;
        public const int UI_EVIL_INVADE = 6;
        public const int UI_OPEN_BOX_NEW = 7;
        public const int UI_OPEN_BOX_RANK = 8;

        public const int REFRESH_DPS = 0;
        public const int REFRESH_RANK = 1;
        public const int REFRESH_TIME = 2;
        public const int REFRESH_NUM = 3;
        /// <summary>
        /// INSPRITE and CLEAR_NUM on the next line both hold 4, so one switch can't give them
        /// separate cases.
        /// </summary>
        public const int INSPRITE = 4;
        public const int CLEAR_NUM = 4;
        public const int SHOW_OR_HIDE_BOX = 6;
        public const int UI_OPEN_BOX_REFRESH = 7;    
        public const int UI_OPEN_SPC_BOX_REFRESH = 8;    
        
    }

    /// <summary>
    /// Story module, ID 28, one of the IDs exempt from the close-on-open rule. It has two screens
    /// (0, 1) and codes 0 to 6.
    /// </summary>
    public class DefineStory
    {
        public const int MODULE_ID = 28;
        public const int UI_MAIN = 0;
        public const int UI_BALCK_SCREEN_ANIM_UI = 1;

        public const int CHANGE_ALPHA = 0;
        public const int CLOSE_MASK = 1;
        public const int PLAY_FX = 2;
        public const int SET_TALK_CONTENT = 3;
        public const int PRELOAD = 4;
        public const int SET_STORY_TEXT = 5;
        public const int SET_BTN = 6;
    }

    /// <summary>
    /// Battle module, ID 29, registered with BattleModule. Screens run 0 to 15 and codes run 30 to
    /// 45 and 50 to 53, so screen and code values never collide here.
    /// </summary>
    public class Define1v1
    {
        public const int MODULE_ID = 29;
        public const int UI_MAIN = 0;
        public const int UI_ENTER = 1;
        public const int UI_DIVISION = 2;
        public const int UI_OWN_INFO = 3;
        public const int UI_BATTLE = 4;
        public const int UI_RESULT = 5;
        public const int UI_SEASON_AWARD = 6;
        public const int UI_RESULT_1V1 = 7;
        public const int UI_BATTLE_1V1 = 8;
        public const int UI_MAIN_1V1 = 9;
        public const int UI_MATCH_1V1 = 10;

        public const int UI_BATTLE_MELEEFOUR = 11;
        public const int UI_MAIN_MELEEFOUR = 12;
        public const int UI_RESULT_MELEEFOUR = 13;
        public const int UI_HISTORY = 14;

        public const int UI_HISTORY_DETAIL = 15;

        public const int MATCH_SUCCESS = 30;
        public const int MATCH_STATE = 31;
        public const int KILL_NUM = 32;
        public const int OPEN_1V1_SERVER_RANK = 33;
        public const int OPEN_1V1_SERVER_SCORE = 34;
        public const int OPEN_1V1_SERVER_MEMBER = 35;
        public const int SET_1V1_SERVER_NAME = 36;
        public const int SET_1V1_SERVER_ORDER = 37;

        public const int REFRESH_LEFT = 38;
        public const int REFRESH_REACH = 39;
        public const int MELEEFOUR_AWARD = 40;

        public const int MELEEFOUR_MATCH = 41;
        public const int MELEEFOUR_MATCH_SUCCESS = 42;
        public const int MELEEFOUR_SCORE_UPDATE = 43;
        public const int MELEEFOUR_SHOW_FIRST_PLAYER = 44;
        public const int MELEEFOUR_CANCEL_FIND_TARGET = 45;

        public const int HISTORY_MYSELF = 50;
        public const int HISTORY_SPREADCLICK = 51;
        public const int ARENA_RANK_INFO_NOTIFY = 52;
        public const int BATTLE_WATER = 53;
    }

    /// <summary>
    /// Help module, ID 30. It has seven screen indices, 0 to 6, and no operation codes.
    /// </summary>
    public class DefineHelp
    {
        public const int MODULE_ID = 30;
        public const int UI_MAIN = 0;
        public const int UI_GOODS = 1;
        public const int UI_CONFIRM = 2;
        public const int UI_CONFIRM_CHECK = 3;
        public const int UI_UNEXCEPTION = 4;

        public const int UI_CONFIRM_COST = 5;

        public const int UI_CONFIRM_PREVIEW_GOODS = 6;
    }

    /// <summary>
    /// Inspect-other-player module, ID 31. Screens run 0 to 6. SHOW_DEFAULT is 1, the same as
    /// UI_ROLE.
    /// </summary>
    public class DefineLookOther
    {
        public const int MODULE_ID = 31;
        public const int UI_MAIN = 0;
        public const int UI_ROLE = 1;
        public const int UI_SOUL = 2;
        public const int UI_FELLOW = 3;
        public const int UI_FAQI = 4;
        public const int UI_FAQI_TIPS= 5;
        public const int UI_PETS = 6;

        public const int SHOW_DEFAULT = 1;
    }

    /// <summary>
    /// ID 32. UI_MAIN and REFRESH_UI are both 0, one a screen and one an operation.
    /// </summary>
    public class DefineEquipmentImmediately
    {
        public const int MODULE_ID = 32;
        public const int UI_MAIN = 0;

        public const int REFRESH_UI = 0;
    }

    /// <summary>
    /// Skill-unlock module, ID 33. Screens run 0 to 4. The codes REFRESH_UI 0 and CloseGuide 2
    /// overlap screen values; OP_PRELOAD is 999.
    /// </summary>
    public class DefineSkillUnLock
    {
        public const int MODULE_ID = 33;
        public const int UI_MAIN = 0;
        public const int SKILL_UI = 1;
        public const int GENIUS_INFO_UI = 2;
        public const int GENIUS_RESET_UI = 3;
        public const int GENIUS_GOODS_LIST = 4;

        public const int REFRESH_UI = 0;
        public const int CloseGuide = 2;
        public const int OP_PRELOAD = 999;
    }

    /// <summary>
    /// Union module. Its ID is 60 even though it sits between classes with IDs 33 and 36. Screens
    /// and codes share one run from 0 to 24 that skips 5 and 7. SET_AUTO_AGREE, SHOW_CITYFIGHT and
    /// SHOW_CITY_TOGGLE (18 to 20) have no UI_ prefix but sit inside that run. OP_PRELOAD is 999.
    /// </summary>
    public class DefineUnion
    {
        public const int MODULE_ID = 60;
        public const int UI_MAIN = 0;
        public const int UI_UNION_INFO = 1;
        public const int UI_UNION_LIST = 2;
        public const int UI_UNION_MEMBER = 3;
        public const int UI_UNION_CREATE = 4; 
        public const int UI_UNION_DONATE = 6;
        public const int UI_UNION_SHOP_BUY = 8;
        public const int UI_UNION_TASK = 9;
        public const int UI_UNION_MESSAGE = 10;
        public const int UI_UNION_TIP = 11;
        public const int UI_UNION_OP_CONFIRM = 12;
        public const int UI_UNION_Boss = 13;
        public const int UI_UNION_OTHER_VIEW = 14;
        public const int UI_GuideClose = 15;
        public const int UI_UNION_CONDITION_UI = 16;
        public const int UI_UNION_POSITION_SET_UI = 17;
        public const int SET_AUTO_AGREE = 18;
        public const int SHOW_CITYFIGHT = 19;
        public const int SHOW_CITY_TOGGLE = 20;
        public const int UI_UNION_Alliance = 21;
        public const int UI_UNION_WAR = 22;

        public const int UI_WEEK_REWARD_UI = 23;
        public const int UI_RE_NAME_UI = 24;
        public const int OP_PRELOAD = 999;
    }

    /// <summary>
    /// ID 36. The one screen and the one operation are both 0.
    /// </summary>
    public class DefineAddExp
    {
        public const int MODULE_ID = 36;
        public const int UI_MAIN = 0;

        public const int ADDEXP = 0;
    }

    /// <summary>
    /// Message module, ID 37. It has two screens (0, 1) and four codes (0 to 3), so the first two
    /// codes share screen values.
    /// </summary>
    public class DefineMessageSystem
    {
        public const int MODULE_ID = 37;
        public const int UI_MAIN = 0;
        public const int UI_TIP = 1;

        public const int HaveNewMsg = 0;
        public const int ClearMsgList = 1;
        public const int RemoveMail = 2;
        public const int Addmail = 3; 
    }

    /// <summary>
    /// ID 38, registered with ItemClickOPModule, whose word order differs from this class name. It
    /// has one screen.
    /// </summary>
    public class DefineClickItemOP
    {
        public const int MODULE_ID = 38;
        public const int UI_MAIN = 0;

    }

    /// <summary>
    /// Gameplay-unlock module, ID 39. Screens run 0 to 6. REFRESH_UI (1) and Function_List (2)
    /// equal GET_NEW_MODEL and GET_NEW_MODEL2.
    /// </summary>
    public class DefineGamePlayUnLock
    {
        public const int MODULE_ID = 39;
        public const int UI_MAIN = 0;

        public const int GET_NEW_MODEL = 1;
        public const int GET_NEW_MODEL2 = 2;
        public const int GET_NEW_MODEL3 = 3;
        public const int SoulGoodsGuideUseUI = 4;
        public const int UI_ShowLogin = 5;
        public const int UI_SoulMusicalUse = 6;

        public const int REFRESH_UI = 1;
        public const int Function_List = 2;
    }

    /// <summary>
    /// Battlefield module, ID 40. Screens run 0 to 6. Two code lists overlap pairwise:
    /// REFRESH_SCORE and OperationUpdateScore are both 10, and so on up to MATCH_CANCEL and
    /// OperationBreakGatherPro at 14. The Operation list continues to 16 and OP_GUIDE_MATCH is 17.
    /// </summary>
    public class DefineBattleField
    {
        public const int MODULE_ID = 40;
        public const int UI_MAIN = 0;
        public const int UI_BATTLE = 1;
        public const int UI_RESULT = 2;
        public const int UI_KILL = 3;
        public const int UI_ENTER = 4;
		public const int UI_KILL2 = 5;
        public const int UI_BATTLE_TIP = 6;

        public const int REFRESH_SCORE = 10;
        public const int OPEN_KILL_PANEL = 11;
        public const int ENTER_TIMEOUT = 12;
        public const int MATCH_SUCCESS = 13;
        public const int MATCH_CANCEL = 14;

        /// <summary>
        /// This second list restarts at 10, so its first five entries equal REFRESH_SCORE through
        /// MATCH_CANCEL above.
        /// </summary>
        public const int OperationUpdateScore = 10;
        public const int OperationSuccessiveKill = 11;
        public const int OperationCountDown = 12;
        public const int OperationGatherProgress = 13;
        public const int OperationBreakGatherPro = 14;
        public const int OperationCombatLeftTime = 15;
        public const int OperationAddOrRemovePlayer = 16;
        public const int OP_GUIDE_MATCH = 17;
    }

    /// <summary>
    /// Exchange module, ID 41. Screens 0 and 1, and UI_Refresh_MSG at 6.
    /// </summary>
    public class DefineSpotGoldHand
    {
        public const int MODULE_ID = 41;
        public const int UI_EXCHANGE_GOLD = 0;
        public const int UI_EXCHANGE_SILVER = 1;
        public const int UI_Refresh_MSG = 6;
    }

    /// <summary>
    /// ID 42. Screens run 0 to 8; UPDATE_ codes run 0 to 2.
    /// </summary>
    public class DefineBrushMan
    {
        public const int MODULE_ID = 42;
        public const int UI_MAIN = 0;
        public const int UI_CLIP = 1;
        public const int UI_FUSHEN_SELECT = 2;
        public const int UI_RISE_STAR_COST = 3;
        public const int UI_GET_NEW_BRUSH = 4;
        public const int UI_Left = 5;
        public const int UI_TIP = 6;
        public const int UI_SKILLNAME = 7;
        public const int UI_StarUpSucc = 8;

        public const int UPDATE_ITEM_DATA = 0;
        public const int UPDATE_EXP_DATA = 1;
        public const int UPDATE_Clip_Data = 2;
    }

    /// <summary>
    /// Player-guide module, ID 43. Apart from UI_MAIN and two Oper_ codes, this class lists guide
    /// IDs in bands: 1000 to 1015 (1009 unused), 10021 to 10059 (no gaps), 2001 to 2060 (2025
    /// unused), and 3011 to 3012. StopSoul and FoxWeapon are both 2010. Declarations are not
    /// sorted, so check the whole list before choosing a new value.
    /// </summary>
    public class DefinePlayerGuide
    {
        public const int MODULE_ID = 43;
        public const int UI_MAIN = 0;

        public const int Oper_InterClose = 1;
        public const int Oper_Update = 10;

        /// <summary>
        /// These values are guide IDs, not screen indices or module IDs, and are far above the
        /// screen range.
        /// </summary>
        public const int Movie_Quest_Guide = 1000;
        public const int Quest_GuideIdle = 1001;
        public const int Default_Skill_Guide = 1002;
        public const int Default_Skill_Guide1 = 10021;
        public const int Default_Skill_Guide2 = 10022;
        public const int Default_Skill_Guide3 = 10023;

        public const int Organize_Guide = 10024;
        public const int Soul = 10025;
        public const int Soul2 = 10026;
        public const int SoulUpgrade = 10027;
        public const int Anqi_Active = 10028;
        public const int Anqi_Cast = 10029;
        public const int First_Soul = 10030;
        public const int Npc_Gift = 10031;
        public const int ArmyRankUpgrade = 10032;
        public const int GroupTask = 10033;
        public const int GroupInstance = 10034;
        public const int SoulMix = 10035;
        public const int SoulMix2 = 10036;
        public const int Transit_Task = 10037;
        public const int Transit_Do = 10038;
        public const int Marriage_RedPack = 10039;
        public const int Marriage_Fireworks = 10040;
        public const int GodWeapon = 10041;
        public const int TaskImproveCopy = 10042;
        public const int TaskBet = 10043;
        public const int IntroduceMarriage = 10044;
        public const int Soul3 = 10045;
        public const int Soul4 = 10046;
        public const int Soul_PreView = 10047;
        public const int LifeMake_Gather = 10048;
        public const int LifeMake_Make = 10049;
        public const int TaskBet2 = 10050;
        public const int Npc_Gift2 = 10051;
        public const int Ligature = 10052;
        public const int Soul_JiePo = 10053;
        public const int Role_Power_Max = 10054;
        public const int LongRaid = 10055;
        public const int Equp_Decompress = 10056;


        public const int Fellow_Help_Fight = 10057;
        public const int XianMoJingTip = 10058;
        public const int TreasureGuide = 10059;
        //点击式任务
        public const int DianJiRenWu = 2060;


        public const int Function_Damon = 1003;
        public const int SkillLevelUp = 1004;
        public const int EquipStrength = 1005;
        public const int Mount = 1006;
        public const int LongYu = 1007;
        public const int LevelReward = 1008;
        public const int AsycSports = 1010;
        public const int Union = 1011;
        public const int JoyStick = 1012;
        public const int JoinInst = 1013;
        public const int JoinInst1 = 1014;
		public const int AutoFight = 1015;
        public const int TeHui=3011;
        public const int NewMount=3012;       
        

        /// <summary>
        /// The 2000 band goes up to 2060, which is held by DianJiRenWu, so 2061 is the next free
        /// value after the band. 2025 is the one unused value inside it.
        /// </summary>
        public const int ShiftSkill = 2001;
        public const int InstanceChapter = 2002;
        public const int CallSoul = 2003;
        public const int SoulFight = 2004;
        /// <summary>
        /// 2010 here is also FoxWeapon, six lines down.
        /// </summary>
        public const int StopSoul = 2010;
        public const int JumpSkill = 2005;
        public const int InstStarAward = 2006;
        public const int ArmyRank = 2007;
        public const int MonsterQuest = 2008;
        public const int NPCShop = 2009;
        /// <summary>
        /// Same value as StopSoul, so the two can't be separate cases in one switch.
        /// </summary>
        public const int FoxWeapon = 2010;
        public const int PlayerFriend = 2011;
        public const int SingleAttack = 2012;
        public const int GroupAttack = 2013;
        public const int BigSkillAttack = 2014;
        public const int PlayerFriendAdv = 2015;
        public const int EquipUpgrade = 2016;
        public const int GodEquip = 2017;
        public const int InstanceEquip = 2018;
        public const int Activity = 2019;
        public const int InstanceTeam = 2020;
        public const int SuoYaoTa = 2021;
        public const int PaoShang = 2022;
        public const int SkillTalent = 2023;
        public const int MountShapeUI = 2024;
        public const int EquipDecom = 2026;
        public const int GodEquip2 = 2027;
        public const int Wing = 2028;
        public const int JiGuanSuo = 2029;
        public const int GameWord = 2030;
        public const int GamePic = 2031;
        public const int GetFriend = 2032;
        public const int Quest_fjdx = 2033;
        public const int FashionEquip = 2034;
        public const int SearchTreasure = 2035;
        public const int EquipPrecision = 2036;
        public const int SearchTreasureKing = 2037;
        public const int EquipGemInlay = 2041;
        public const int GuiDongShiLian = 2042;
        public const int GuiDongShiLianFiveReward = 2043;
        public const int JiuLongDunJia = 2044;
        public const int Movie = 2045;
        public const int AnQi = 2038;
        public const int Inst_Exp = 2039;
        public const int Inst_ExpDouble = 2040;
        public const int BattleField = 2046;
        public const int EquipMake = 2047;
        public const int ShowBoss = 2048;
        public const int SkillRoll = 2049;
        public const int AnQi_Cast_Old = 2050;
        public const int FLy_Cast = 2051;
        public const int Movie2 = 2052;
        public const int Movie3 = 2053;
        public const int GuiDongShiLianExit = 2054;
        public const int Movie4 = 2055;
        public const int XianMoJing = 2056;
        public const int Movie6 = 2057;
        public const int Movie7 = 2058;
        public const int Movie8 = 2059;
    }

    /// <summary>
    /// Award module, ID 44. Screens use 0 to 12 and 15. The operation names overlap them:
    /// OPEN_UI_OFFLINR is 12, the same as UI_Retrieve, and RetrieveCallBack is 15, the same as
    /// UI_GetMoney. The OPEN_UI_ codes mostly run 17 to 23, but OFFLINR, RETRIEVE and GETMONEY sit
    /// at 12, 13 and 24.
    /// </summary>
    public class DefineAward
    {
        public const int MODULE_ID = 44;
        public const int UI_Award = 0;
        public const int UI_Upgrade = 1;
        public const int UI_VIP = 2;
        public const int UI_Achieve = 3;
        public const int UI_Exchang = 4;
        public const int UI_Online = 5;
        public const int UI_Offline = 6;
        public const int UI_SignIn = 7;
        public const int UI_SignInConfirm = 8;
        public const int UI_LUCKYDRAW = 9;
        public const int UI_LUCK_RANKAWARD = 11;
        public const int UI_AwardItemMsg = 10;
        public const int UI_Retrieve = 12;
        public const int UI_GetMoney=15;

        public const int OptGuide = 7;
        public const int OptDraw = 9;

        /// <summary>
        /// The operation names start again at 0. The sign-in codes further down (1 to 5 and 8) fill
        /// in around OptGuide 7 and OptDraw 9.
        /// </summary>
        public const int OP_UPDATE_REWARD_STATE = 0;

        /// <summary>
        /// Of the OPEN_UI_ codes, only these five are in the 17 to 23 run; the other two are 12 and
        /// 13, declared just after.
        /// </summary>
        public const int OPEN_UI_GRADE = 17;
        public const int OPEN_UI_VIP = 18;
        public const int OPEN_UI_ACHIEVE = 19;
        public const int OPEN_UI_EXCHANGE = 20;
        public const int OPEN_UI_ONLINE = 21;
        public const int OPEN_UI_OFFLINR = 12;
        public const int OPEN_UI_LUCKYDRAW = 22;
        public const int OPEN_UI_SIGNIN = 23;
        public const int OPEN_UI_RETRIEVE = 13;

        public const int GetOffLineExpCallBack = 14;
        public const int RetrieveCallBack = 15;
        public const int OneKeyRetrieveCallBack = 16;
        public const int OPEN_UI_GETMONEY = 24;
        public const int UI_Achievement_Tip = 25;
        public const int UI_Add_Item = 26;

        public const int SignSuc = 1;
        public const int UpdateSignPanel = 2;
        public const int ClickSignbtn = 3;
        public const int AddSignConfirm = 4;
        public const int GetGiftSuc = 5;
        public const int GetCanSignItem = 8;

        //toolbar
        public const int GET_MONEY_NOTIFY = 30;
        public const int OPEN_TAB = 40;
        public const int OP_UPDATE_AWARD = 41;
        public const int OP_COMPOSE_ITEM = 42;
        public const int OP_OPEN_AWARD_PANEL = 43;
    }

    /// <summary>
    /// Auction module, ID 45, named MOUDLE_ID. Screens run 0 to 7 and refresh codes run 10 to 18,
    /// with no overlap.
    /// </summary>
    public class DefineAuction
    {
        /// <summary>
        /// Spelled MOUDLE_ID; RegistModules reads it under that name.
        /// </summary>
        public const int MOUDLE_ID = 45;
        public const int UI_ActionMainUI = 0;
        public const int UI_ViewBoothPanel = 1;
        public const int UI_MyBoooths = 2;
        public const int UI_BuyItemUI = 3;
        public const int UI_EquipInfo = 4;
        public const int UI_SureAdded = 5;
        public const int UI_SureSoldOut = 6;
        public const int UI_AUCTION_SHOP = 7;
        
        public const int RefreshAuctionItemsPanel = 10;
        public const int RefreshMyBoothPanel = 11;
        public const int RefreshDownBooth = 12;
        public const int RefeshBuyItem = 13;
        public const int RefreshUpItemBooth = 14;
        public const int RefreshYell = 15;
        public const int ButtonClick = 16;

        public const int REFRESH_SHOP = 17;
        public const int REFRESH_SHOP_TOCKEN = 18;
    }

    /// <summary>
    /// Rank module, ID 46. It uses lowercase names; screens are 0 to 2 and codes are 10 to 11.
    /// </summary>
    public class DefineArmyRank
    {
        public const int MODULE_ID = 46;
        public const int UIMain = 0;
        public const int levelUp = 1;
        public const int shopUI = 2;

        public const int operClickItem = 10;
        public const int opGuideClose = 11;
    }
    /// <summary>
    /// Card module, ID 47, named MOUDLE_ID. Screens run 0 to 2. The codes after the 通讯 marker run
    /// 10 to 17, and BuySeanceTenCount is 18.
    /// </summary>
    public class DefineLungCard
    {
        public const int MOUDLE_ID = 47;
        public const int UI_Bg = 0;
        public const int UI_Main = 1;
        public const int UI_Psychic = 2;       
        
        //通讯//
        public const int UI_OptUpdateCardInfo = 10; 
        public const int UI_OptUpdateCardAttr = 11;
        public const int UI_OptToggleSelect = 12;
        public const int UI_OptSceanPanelInfo = 13; 
        public const int UI_OptSceanFlushResp = 14;
        public const int UI_Show3DCamera = 15;
        public const int UI_ShowTatalAttr = 16;
        public const int UI_NotetoBarInfo = 17;

        public const int BuySeanceTenCount = 18;
    }

    public class DefineSystemSetting
    {
        public const int MODULE_ID = 48;
        public const int UI_MAIN = 0;
        public const int UI_VIEW = 1;
        public const int UI_LOG = 2;
        public const int UI_LANGUAGE = 3;
        public const int UI_ACOUNTBIND = 4;

        public const int OP_FORBID_MSG = 0;
        public const int OP_FORBID_MSG_REMOVE = 1;
        public const int OP_BIND_SUCCESS = 2;
    }

    /// <summary>
    /// ID 49, named MOUDLE_ID. Screens 0 and 1 and codes 10 to 18 come first. After them come two
    /// more UI_-prefixed values, 20 and 21, so this class's screen values are not contiguous.
    /// </summary>
    public class DefineKillDevilOrder
    {
        public const int MOUDLE_ID = 49;
        public const int UI_MapMonsterUI  = 0;
        public const int UI_FieldBoss = 1;

        //通讯//
        public const int MAP_SELECT = 10;
        public const int UpdateMapMonserInfoUI = 11;
        public const int ClickMonsterItem = 12;
        public const int GetBossInfo = 13;
        public const int UpdateAttrView = 14;    
        public const int ClickSummonBtn = 15;    
        public const int AutoSendSummonMsg = 16;    
        public const int SummonValid = 17;    
        public const int MONSTER_SELECT = 18;   

		/// <summary>
		/// Declared after the codes but UI_-prefixed; 19 is left unused between this and
		/// MONSTER_SELECT.
		/// </summary>
		public const int UI_FieldBossOnClick = 20;   
        public const int UI_FieldBossJoinMap = 21; 
    }

    /// <summary>
    /// Draw module, ID 51. Screens are UI_MAIN 0 and UI_HELP 3. The codes, declared out of order,
    /// are 1, 2 and 4.
    /// </summary>
    public class DefineLuckyDraw
    {
        public const int MODULE_ID = 51;
        public const int UI_MAIN = 0;

        public const int UI_HELP = 3;
        public const int Open_Reward = 2;
        public const int Ser_Lottery = 1;
        public const int Ser_TurnTableDone = 4;
    }

    /// <summary>
    /// Declared as a struct rather than a class. Const members are read the same way
    /// (DefineAnswer.MODULE_ID), and no instance is ever needed. ID 52; screens run 0 to 2 and
    /// codes 10 to 12.
    /// </summary>
    public struct DefineAnswer
    {
        public const int MODULE_ID = 52;
        public const int UI_MAIN = 0;
        public const int UI_Start = 1;
        public const int UI_Reward = 2;


        public const int operRefreshAnswerNum = 10;
        public const int operRefreshNextQuestion = 11;
        public const int UI_Start_Refresh = 12;
    }

    /// <summary>
    /// Leaderboard module, ID 53. SetRankDetailInfoTwo (30) is declared first. UpdateRankPanel
    /// shares 0 with UI_Main. The remaining codes are 1, 3, 5 and 6.
    /// </summary>
    public class DefineLeaderBoard
    {
        public const int MODULE_ID = 53;
        public const int UI_Main  = 0;
               
        public const int SetRankDetailInfoTwo = 30;
        public const int UpdateRankPanel = 0;
        public const int ClickBaseTitleBtn = 1;
        public const int SetRankDetailInfo = 3;
        public const int SetMySelfRank = 5;
        public const int SetMySelfRank_2 = 6;
    }

    /// <summary>
    /// ID 57, named MOUDLE_ID. UpdateGiftBox is 1, the same value as UI_Head.
    /// </summary>
    public class DefineOpenGiftBox
    {
        public const int MOUDLE_ID = 57;
        public const int UI_Main = 0;
        public const int UI_Head = 1;

        public const int UpdateGiftBox = 1;
    }
    /// <summary>
    /// ID 56, registered with WorshipModule. It has five screen indices, 0 to 4, and no codes.
    /// </summary>
    public class DefineWorshi
    {
        public const int MODULE_ID = 56;
        public const int UI_Main = 0;
        public const int UI_SetTime = 1;
        public const int UI_Worship = 2;
        public const int UI_WorshipBoss = 3;
        public const int UI_WorshipPopup = 4;
    }
    /// <summary>
    /// Soul module, ID 55. Its screen indices start at 1, not 0. Codes run 7 to 35 and then 36 to
    /// 39, 43 to 46, and 999. The bands interleave with the screens: GUIDE_STEP4 equals UI_BOOK
    /// (7), SOUL_STATE equals UI_SOUL_FIVE_FIGHT_MAIN (11), and UI_VERVE_LIGHT_PANEL,
    /// UI_VERVE_RESULT and UI_SOUL_FIVE sit inside the code run.
    /// </summary>
    public class DefineSoul
    {
        public const int MODULE_ID = 55;
        public const int UI_MAIN = 1;
        public const int UI_SKILL_INFO = 3;
        public const int UI_RESOLVE = 4;
        public const int UI_TALENT_INFO = 5;
        public const int UI_BOOK_SELECT = 6;
        public const int UI_BOOK = 7;
        public const int UI_BOOK_ATTR = 9;
        public const int UI_SOUL_FIVE_FIGHT_MAIN = 11;
        public const int UI_SOUL_FIVE_FIGHT_DIALOG = 12;

        
        /// <summary>
        /// The code run begins at 7, so codes 7, 11 and 12 share numbers with screen indices above.
        /// </summary>
        public const int GUIDE_STEP4 = 7;
        public const int REFRESH_TOGGLE = 8;
        public const int SOUL_SELECT = 10;
        public const int SOUL_STATE = 11;
        public const int TALENT_LOCK = 12;
        public const int MIX_PRODUCT = 13;
        public const int MIX_PREVIEW = 14;
        public const int RESOLVE_RPRVIEW = 15;
        public const int MIX_SUCCESS = 16;
        public const int RESOLVE_SUCCESS = 17;
        public const int SOUL_GROW_HELP = 18;
        public const int MIX_FAIL = 19;
        public const int UPGRADE_VERVE = 20;
        public const int UI_VERVE_LIGHT_PANEL = 21;
        public const int UI_VERVE_RESULT = 22;
        public const int REFRESH_LIGHT_PANEL = 23;
        public const int REFRESH_VERVE_TARGET = 24;
        public const int VERVE_GET_ITEM = 25;
        public const int REFRESH_LIGHGT_PROGRESS = 26;
        public const int REFRESH_XIANMOJING = 27;
        public const int REFRESH_FIVEBOOK = 28;
        public const int SHOW_VERVEUPGRADE_EFFECT = 29;
        public const int VERVE_SUCCESS = 30;
        public const int SKILL_UPGRADE = 31;
        public const int SKILL_PANELDATA = 32;
        public const int UI_SOUL_FIVE = 33;
        public const int GROUP_PANELDATA = 34;
        public const int REFRESH_HELPSTATE = 35;

        public const int UI_SOUL_INTERNAL = 36;
        public const int UI_SOUL_INTERNAL_ACT = 37;
        public const int UI_SOUL_INTERNAL_UP = 38;
        public const int UI_SOUL_ACT_TIP = 39;

        public const int UI_SOUL_FIGHT_MONSTER_INFO = 43;
        public const int UI_SOUL_FIGHT_MONSTER_TIMES = 44;
        public const int UI_SOUL_FIGHT_SOUL_PANEL = 45;
        public const int UI_SOUL_FIGHT_SOUL_SWITCH = 46;

        public const int OP_PRELOAD = 999;
    }
    /// <summary>
    /// ID 58, named MOUDLE_ID. Screens 0 and 1; Opt_ codes 10 to 28 with no gaps, then Opt_Guide at
    /// 30.
    /// </summary>
    public class DefineSumQuest
    {
        public const int MOUDLE_ID = 58;
        public const int UI_Main = 0;
        public const int UI_LoopShop = 1;
        
        //通讯//
        public const int Opt_QuestSingleItemClick = 10;
        public const int Opt_QuestTypeItemClick = 11;
        public const int Opt_QuestResp = 12;
        public const int Opt_OpenBoxAnim = 13;
        public const int Opt_DeliverQuest = 14;
        public const int Opt_UpdateQuestCount = 15;
        public const int Opt_UpdateQuest = 16;
        public const int Opt_BussinesHelpPanel = 17;
        public const int Opt_BussinesAskHelpBack = 18;
        public const int Opt_BussinesHelpOtherBack = 19;  
        public const int Opt_ShowOrHideSumquestPanel = 20;   
        
        public const int Opt_DeliverLoopQuest = 21;   
        public const int Opt_RefreshLuckValue = 22;   
        public const int Opt_LoopRewardBack = 23;   
        public const int Opt_LoopRewardDataUpdate = 24;   
        public const int Opt_QuestUnAcceptTeam = 25;   
        public const int Opt_QuestTypeCloseTree = 26;   
        public const int Opt_RefreshRelationPanel = 27;
        public const int Opt_ShowDefault = 28;

        public const int Opt_Guide = 30; 
    }

    /// <summary>
    /// ID 59. UI_MAIN and CALL_DETAIL_SHOW are both 0; CLOSE is 1.
    /// </summary>
    public class DefineImproveSelf
    {
        public const int MODULE_ID = 59;
        public const int UI_MAIN = 0;
		public const int CALL_DETAIL_SHOW = 0;
        public const int CLOSE = 1;
    }

    public class DefineImproveSelfw
    {
        public const int MODULE_ID = 60;
        public const int UI_MAIN = 0;
        public const int CALL_DETAIL_SHOW = 0;
        public const int CLOSE = 1;
    }

    /// <summary>
    /// Marriage module, ID 63. Screens use 0 to 6, 8, 11 to 15, and 19 to 27. The CALL_ codes are 0
    /// to 3. DefineBaby repeats the first three CALL_ names with the same values, and its fourth
    /// code is also 3 but under a different name.
    /// </summary>
    public class DefineMarriage
    {
        public const int MODULE_ID = 63;
        public const int UI_MAIN = 0;
        public const int UI_BASIC = 1;
        public const int UI_RING = 2;
        public const int UI_IMMORTAL_CONFIRM = 3;
        public const int UI_ADDATTINFO = 4;
        public const int UI_RING_SELECT = 5;
        public const int UI_INSTANCE = 6;
        public const int UI_Marriage = 8;
        public const int UI_WallItem = 11;
        public const int UI_Felictiate = 12;
        
        public const int UI_MairriInvitationCard = 13;
        public const int UI_MairriHowtoPlayUI = 14;
        public const int UI_MarriageDivorceTip = 15;
        public const int UI_WEDDINGPARTY = 19;
        public const int UI_WEDDINGPARTYLIST = 20;
        public const int UI_CONFIRM = 21;
        public const int UI_WEDDINGPARTY_TIP = 22;
        public const int UI_WEDDING_EXPLAIN = 23;
        
        public const int UI_Spousal = 24;
        public const int UI_SpousalRPacket = 25;
        public const int UI_MaririageSpual = 26;
        public const int UI_MarriageCertificate = 27;

        /// <summary>
        /// These CALL_ codes start at 0 and so share values with UI_MAIN through
        /// UI_IMMORTAL_CONFIRM.
        /// </summary>
        public const int CALL_MARRIAGE_FUCKED = 0;
        public const int CALL_BABY_BORN_CHANGE = 1;
        public const int CALL_BABY_PREGNENT = 2;
        public const int CALL_BABY_MAIN = 3;
    }

    /// <summary>
    /// Carnival module, ID 62. Screens run 0 to 6, and CALL_ codes run 0 to 17 in declaration order
    /// with no gaps, so 18 is the next free code.
    /// </summary>
    public class DefineCarnival
    {
        public const int MODULE_ID = 62;
        public const int UI_MAIN = 0;
        public const int UI_TARGET = 1;
        public const int UI_RANK = 2;
        public const int UI_REWARD_PANEL = 3;
        public const int UI_REWARD_DETAL = 4;
        public const int UI_REWARD_PRACTICE = 5;
        public const int UI_REWARD_ARMY_RANK_PATH = 6;

        
        public const int CALL_DETAIL_SHOW = 0;
        public const int CALL_ALL_AWARD = 1;
        public const int CALL_REACH_AWARD = 2;
        public const int CALL_REFRESH_ALL = 3;
        public const int CALL_REACH = 4;
        public const int CALL_REWARD_SELECTDAY = 5;
        public const int CALL_REWARD_DAYDETAIL = 6;
        public const int CALL_REWARD_REACH = 7;
        public const int CALL_REWARD_REACHTOTAL = 8;
        public const int CALL_REWARD_SELECTMARKETID = 9;
        public const int CALL_REWARD_REACHDETAIL = 10;
        public const int CALL_REWARD_PRACTICEDETAIL = 11;
        public const int CALL_REWARD_SELECTPRACTICETITLE = 12;
        public const int CALL_REWARD_PRACTICEITEMDETAIL = 13;
        public const int CALL_REWARD_PRACTICEITEMDETAIL1 = 14;
        public const int CALL_PRACTICE_REWARD_REACH = 15;
        public const int CALL_CLEAR_RED = 16;
        public const int CALL_REWARD_ARMY_RANK_ITEM = 17;

    }

    /// <summary>
    /// Life-skill module, ID 64. Screens run 0 to 3 and codes 10 to 17.
    /// </summary>
    public class DefineLifeSkill
    {
        public const int MODULE_ID  = 64;
        public const int UI_BG = 0;
        public const int UI_GATHER = 1;
        public const int UI_MAKE = 2;
        public const int UI_COMPOSE = 3;
        public const int OPEN_GATHER = 10;
        public const int OPEN_MAKE = 11;
        public const int MAKE_SUCCESS = 12;
        public const int GATHER_LEVELUP = 13;
        public const int OPEN_GATHER_LEVELUP = 14;
        public const int Opt_SecItemOnClick = 15;
        public const int Opt_Compose_Data = 16;
        public const int Opt_Compose_Success = 17;

    }

    /// <summary>
    /// ID 65. Screens run 0 to 6. The OP_ codes 1 to 6 equal UI_BET_UI through UI_Rank_List by
    /// value.
    /// </summary>
    public class DefineUnionFight
    {
        public const int MODULE_ID  = 65;
        public const int UI_MAIN = 0;
        public const int UI_BET_UI = 1;
        public const int UI_FIGHT_RESULT = 2;
        public const int UI_BATTLE_UI = 3;
        public const int UI_FIGHT_RESULT2 = 4;
        public const int UI_FIGHT_RULE = 5;
        public const int UI_Rank_List = 6;
        public const int OP_BET_NOTIFY = 1;
        public const int OP_BATTLE_STATE_CHANGE = 2;
        public const int OP_BATTLE_TIMER = 3;
        public const int OP_BET_STATE_CHANGE = 4;
        public const int OP_FLAG_STATE = 5;
        public const int OP_FLAG_HIDE_OR_SHOW = 6;
    }

    /// <summary>
    /// ID 67. Its name string is MOUDLE_NAME, not MODULE_NAME, and its only screen index is 1.
    /// </summary>
    public class DefineVip
    {
        public const int MODULE_ID  = 67;
        public const string MOUDLE_NAME="Vip";
        public const int UI_MAIN = 1;
        public const int BUY_GIFT_RESULT =10;
    }

    /// <summary>
    /// Mini-game module, ID 68. Screen indices run 1 to 17 with no gaps. The two close codes are
    /// 1001 and 1002, well clear of the screens.
    /// </summary>
    public class DefineQuestSmallGames
    {
        public const int MODULE_ID  = 68;
        public const int UI_TranTexture = 1;
        public const int UI_FindDifferent = 2;
        public const int UI_TranWord = 3;
        public const int UI_GameOver = 4;
        public const int UI_TranTexture2 = 5;
        public const int UI_TranTexture3 = 6;
        public const int UI_QuestScratchTicket = 7;
        public const int UI_QuestHastenParturition = 8;
        public const int UI_QuestEyesGame = 9;
        public const int UI_TranTexture4 = 10;
        public const int UI_Bet666 = 11;
        public const int UI_BetTip = 12;
        public const int UI_QuestScratchTicket1 = 13;
        public const int UI_QuestDivination = 14;
        public const int UI_QuestDivinationTip = 15;
        public const int UI_QuestOneLine = 16;
        public const int UI_QuestBrushStroke = 17;
        public const int OP_BET666_CLOSE = 1001;
        public const int OP_Divination_CLOSE = 1002;
    }

    /// <summary>
    /// ID 69. Its name string is spelled MOUBLE_NAME, and its screens run 1 to 7.
    /// </summary>
    public class DefineRedEnvalope
    {
        public const int MODULE_ID = 69;
        public const string MOUBLE_NAME= "RedEnvalop";
        public const int UI_MAIN = 1;
        public const int UI_SEEGRANT = 2;
        public const int UI_GRAENT = 3;
        public const int UI_REDENVALOPE = 4;
        public const int UI_RED_REWARD = 5;
        public const int UI_RECOMMEND_GIFT = 6;
        public const int UI_ZONE_EXPERT = 7;
    }
    /// <summary>
    /// Plaza module, ID 70. Screens run 1 to 4. The codes 1 to 3 overlap them; the other codes are
    /// 11 and 20.
    /// </summary>
    public class DefinePlaza
    {
        public const int MODULE_ID = 70;
        public const string MODULE_NAME = "Plaza";
        public const int UI_MAIN = 1;
        public const int UI_RECHARGE = 2;
        public const int UI_SHAPE_VIEW = 3;
        public const int UI_SHAPE_GIV = 4;

        public const int REACHAGE_SELECT_BACK = 1;
        public const int REACHAGE_OPEN_SDKPAY = 2;
        public const int REFRESH_PLAZA = 3;

        public const int REFRESH_RECHARGE = 11;
        public const int SWITCH_VIP = 20;
    }
    /// <summary>
    /// ID 71. It has screen indices 1, 2, 10 and 11 and no codes.
    /// </summary>
    public class DefineHuangYe
    {
        public const int MODULE_ID = 71;
        public const string MODULE_NAME = "HuangYe";
        public const int UI_MAIN = 1;
        public const int UI_UNION_HUNTER = 2;

        public const int UI_UNION_HUNTER_AWARD = 10;
        public const int UI_UNION_HUNTER_MATCH = 11;
    }
    /// <summary>
    /// Operating module, ID 72, the widest numbering here. Screens use 1 to 12 and 14 to 16. Codes
    /// use 20 to 22 and 30 to 39. The limited-time screens (60 to 69) and limited-time codes (60 to
    /// 68) overlap value for value. After that come screens 70 to 77, codes 81 to 92, and the bands
    /// at 100 and 110.
    /// </summary>
    public class DefineOperating
    {
        public const int MODULE_ID = 72;
        public const string MODULE_NAME = "Operating";
        public const int UI_MAIN = 1;
        public const int UI_FIRST_RECHARGE = 2;
        public const int UI_MONTH_CARD = 3;
        public const int UI_FUND = 4;
        public const int UI_TARGET = 5;
        public const int UI_EXCHANGE = 6;
        public const int UI_SHOP = 7;
        public const int UI_RECHARGE_GIFT = 8;
        public const int UI_GETBACK = 9;
        public const int UI_SIGN = 10;
        public const int UI_GOAL = 11;
        public const int UI_RECHARGE = 12;
        public const int UI_ThemeActivtiies = 14;
        public const int UI_SIGN2 = 15;
        public const int UI_DROP_MORE = 16;

        public const int CLOSE_UI = 20;
        public const int CLEAR_RED = 21;
        public const int REFRESH_INFO = 22;
        public const int GET_FUND = 30;
        public const int EXCHANGE = 31;
        public const int GET_TARGET = 32;
        public const int SHOP_BUY = 33;
        public const int MONTH_CARD_AWARD = 34;
        public const int GETBACK = 35;
        public const int SIGN = 36;
        public const int GOAL_GET_AWARD = 37;
        public const int FUND_BUY_SUCCESS = 38;
        public const int RECHARGE_GET_AWARD = 39;

        /// <summary>
        /// UI_LIMIT_MAIN and LIMIT_CLOSE_UI are both 60, and the pairing continues up to
        /// UI_LIMIT_MAIN2 and LIMIT_LOAD_3D_ACTOR at 68. Screen 69 has no code counterpart.
        /// </summary>
        public const int UI_LIMIT_MAIN = 60;
        public const int UI_LIMIT_RECHARGE_BIG_GIFT = 61;
        public const int UI_LIMIT_RAFFLE = 62;
        public const int UI_LIMIT_REACH = 63;
        public const int UI_LIMIT_RANKING = 64;
        public const int UI_LIMIT_GOAL = 65;
        public const int UI_LIMIT_EXCHANGE = 66;
        public const int UI_LIMIT_HOLIDAY = 67;
        public const int UI_LIMIT_MAIN2 = 68;
        public const int UI_LIMIT_EXCHANGEBOX = 69;
        
        /// <summary>
        /// These codes restart at 60, inside the UI_LIMIT_ screen range above.
        /// </summary>
        public const int LIMIT_CLOSE_UI = 60;
        public const int LIMIT_RECHARGE_BIG_GIFT_GET_AWARD = 61;
        public const int LIMIT_REACH_GET_AWARD = 62;
        public const int LIMIT_RAFFLE_STOP = 63;
        public const int LIMIT_RAFFLE_RESULT = 64;
        public const int LIMIT_CLEAR_RED = 65;
        public const int LIMIT_GOAL_GET_AWARD = 66;
        public const int LIMIT_EXCHANGE = 67;
        public const int LIMIT_LOAD_3D_ACTOR = 68;

        public const int UI_FRIEND_RECSLL = 70;
        public const int UI_RECSLL = 71;
        public const int UI_RECSLL_GO = 72;
        public const int UI_LIMIT_TREASUREHUNT = 73;
        public const int UI_LIMIT_NEW_RANKING = 74;
        public const int UI_FLASHhSALE = 75;
        public const int UI_LUCKY_FLOP = 76;
        public const int UI_NEWS_Preferential = 77;

		public const int FRIENDS_CLOSEUI = 81;
        public const int CALL_RECSLL_SELECTMARK = 82;
        public const int LIMIT_TREASUREHUNTGOODS = 83;
		public const int LIMIT_LOCKGOODS = 84;
		public const int LIMIT_PREPARE = 85;
        public const int LIMIT_DONE = 86;
		public const int LIMIT_RANKING_GOODSITEM = 87;
        public const int LIMIT_FLASHhSALE_SHOPGOODS = 88;
        public const int LIMIT_FLOP_RESET = 89;
        public const int LIMIT_FLOP_PREPARE = 90;
        public const int LIMIT_FLOP_DONE = 91;
        public const int OPERATING_NEWES_BUY = 92;

        public const int UI_UNION_RED = 100;
        public const int UI_UNION_RED_SEND = 101;

        public const int UI_CALL_STONE = 110;
        public const int CALL_STONE_AWARD = 111;
        public const int CALL_STONE_PROGRESS_AWARD = 112;


    }
    /// <summary>
    /// Fellow module, ID 73. Screens use 1 to 3, 5 to 15, and 19 to 24. Codes use 1 to 4, 6 to 18,
    /// 21 to 27, 37, 40 to 42, and 999. So CALL_FELLOW_ACTIVE equals UI_MAIN (1), and
    /// TRAVEL_REFRESH equals UI_NPC_GIFT (10).
    /// </summary>
    public class DefineFellow
    {
        public const int MODULE_ID = 73;
        public const string MODULE_NAME = "Fellow";
        public const int UI_MAIN = 1;
        public const int UI_GUIDE = 2;
        public const int UI_SKILL_UI = 3;
        public const int UI_FIGHT_UI = 5;
        public const int UI_REBORN_UI = 6;
        public const int UI_TRAVEL = 7;
        public const int UI_STUDY_UI = 8;
        public const int UI_TRIBE = 9;

        public const int UI_NPC_GIFT = 10;
        public const int UI_NPC_DIALOG = 11;
        public const int UI_NPC_ADD = 12;
        public const int UI_NPC_RELATION_CHANGE = 13;
        public const int UI_NPC_RANK = 14;

        public const int UI_HEART_HELP = 15;
        public const int UI_HEART_DETAIL = 19;
        public const int UI_CLIMB = 20;
        public const int UI_CLIMB_RESULT = 21;
        public const int UI_STAR_UP = 22;
        public const int UI_HEART_UP = 23;

        public const int UI_GROUP_SELECT = 24;

        /// <summary>
        /// The CALL_ codes skip 5, the same value that is missing from the screen list.
        /// </summary>
        public const int CALL_FELLOW_ACTIVE = 1;
        public const int CALL_FELLOW_UPGRADE = 2;
        public const int CALL_FELLOW_STAR = 3;
        public const int CALL_FELLOW_FIGHT = 4;
        public const int CALL_FELLOW_GUIDE = 6;
        public const int CALL_FELLOW_SKILL_STUDY = 7;
        public const int CALL_FELLOW_GUIDE_CLOSE = 8;

        public const int TRAVEL_REFRESH = 10;
        public const int TRAVEL_STATE = 11;
        public const int TRAVEL_SELECT_FELLOW = 12;
        public const int TRAVEL_AWARD_PERCENT_REFRESH = 13;

        public const int SKILL_GENIUS_SELECT = 14;
        public const int SKILL_UPGRADE_PANEL = 15;
        public const int SKILL_UPGRADE = 16;
        public const int SKILL_FORGET = 17;

        public const int TRIBE_AWARD_SUCCESS = 18;

        public const int NPC_GIFT_SELECT = 21;
        public const int NPC_RELATION_CHANGE = 22;
        public const int NPC_RELATION_TALK = 23;
        public const int NPC_RELATION_DIALOG_REFRESH = 24;
        public const int NPC_RELATION_DIALOG_REPLY = 25;
        public const int NPC_RELATION_GIFT_LIST = 26;
        public const int NPC_RELATION_GIFT_CLOSE_TIPS = 27;
        
        public const int GUIDE_NPC_GIFT_CLOSE = 37;
        public const int GROUP_REFRESH = 40;
        public const int GROUP_TAB_REFRESH = 41;
		public const int SHOW_EXPLORE_TOGGLE = 42;
        public const int OP_PRELOAD = 999;
    }
    /// <summary>
    /// Zone module, ID 74. Screens run 1 to 7; the COM_ codes 1 to 3 share values with the first
    /// three screens.
    /// </summary>
    public class DefineZone
    {
        public const int MODULE_ID = 74;
        public const int UI_ZONE_MY = 1;
        public const int UI_ZONE_FRIEND = 2;
        public const int UI_ZONE_PICTURE = 3;
        public const int UI_ZONE_INFO = 4;
        public const int UI_ZONE_EXPERT = 5;
        public const int UI_ZONE_UPLOAD_TIP = 6;
        public const int UI_ZONE_CLIPPHOTO = 7;

        public const int COM_ZONE = 1;
        public const int COM_ZONE_PICTURE = 2;
        public const int COM_ZONE_INFO = 3;
        
    }
    /// <summary>
    /// ID 75. UI_TranTexture4 here is 2, while DefineQuestSmallGames has a UI_TranTexture4 of 10.
    /// The shared name carries no shared value.
    /// </summary>
    public class DefineQuestJiGuanSuo
    {
        public const int MODULE_ID  = 75;
        public const int UI_JiGuanSuo = 1;
        public const int UI_TranTexture4 = 2;
    }
    /// <summary>
    /// ID 76, with two screen indices starting at 1.
    /// </summary>
    public class DefineHint
    {
        public const int MODULE_ID  = 76;
        public const int UI_MAIN = 1;
        public const  int UI_RULE = 2;

    }
    /// <summary>
    /// ID 77. Its one screen is 1 and RESET_UI is 10.
    /// </summary>
    public class DefineFristRecharge
    {
        public const int MODULE_ID  = 77;
        public const int UI_MAIN = 1;
        public const  int RESET_UI = 10;
    }
    /// <summary>
    /// ID 78. This class holds only the ID, which RegistModules pairs with LimitActivityModule.
    /// </summary>
    public class DefineLimitActivity
    {
        public const int MODULE_ID  = 78;
    }

    /// <summary>
    /// ID 79. Screens run 0 to 7; codes are 0 to 2 and 999. SHOW_EXPLORE_TOGGLE is 2 here but 42 in
    /// DefineFellow.
    /// </summary>
    public class DefineAnQi
    {
        public const int MODULE_ID = 79;
        public const int UI_ANQI_MAIN = 0;
        public const int UI_MIFA_MAIN = 1;
        public const int UI_ANQI_NEW = 2;

        public const int UI_Adorn_TIP = 3;
        public const int UI_Cast_Tip = 4;
        public const int UI_Skil_TiP = 5;
        public const int UI_Hand_TiP=6;
        public const int UI_HELP_TiP = 7;
        public const int MixResp = 0;
        public const int RefreshActiveList = 1;
        public const int SHOW_EXPLORE_TOGGLE = 2;
        public const int OP_PRELOAD = 999;
    }
    /// <summary>
    /// Treasure module, ID 80. Screens run 0 to 2, and the codes 1 to 3 overlap them.
    /// </summary>
    public class DefineTreasure
    {
        public const int MODULE_ID = 80;
        public const int UI_MAIN = 0;
        public const int UI_OPEN_EXTRA_REWARD_UI = 1;
        public const int UI_OPEN_EXTRA_REWARD_RESULT_UI = 2;


        public const int UPDATE_DETAIL = 1;
        public const int PREPARE = 2;
        public const int OP_OPEN_EXTRA_REWARD = 3;


    }
    /// <summary>
    /// Climbing-tower module, ID 81. The first five screens and the three REFRESH_ codes match
    /// DefineTower name for name and value for value. This class adds UI_NEW (5) and codes 20 and
    /// 21.
    /// </summary>
    public class DefineClimbingTower
    {
        public const int MODULE_ID = 81;
        public const int UI_MAIN = 0;
        public const int UI_RESULT = 1;
        public const int UI_SWEEP = 2;
        public const int UI_SWEEP_RESULT = 3;
        public const int UI_GATE_AWARD = 4;
        public const int UI_NEW = 5;

        public const int REFRESH_GATES = 10;
        public const int REFRESH_RESET = 11;
        public const int REFRESH_MODEL = 12;
        public const int REFRESH_NEW_DETAIL = 20;
        public const int REFRESH_NEW_RESET = 21;
    }
    /// <summary>
    /// Share module, ID 82. Screens 0 and 1, and OP_ codes with the same two values.
    /// </summary>
    public class DefineShare
    {
        public const int MODULE_ID = 82;
        public const int UI_MAIN = 0;
        public const int UI_SCREEN = 1;
        
        public const int OP_BACK_FROM_SCREEN = 0;
		public const int OP_LAST_SHARE = 1;
    }
		
    /// <summary>
    /// Tower module, ID 83, with the same screen and refresh layout as the first part of
    /// DefineClimbingTower.
    /// </summary>
    public class DefineTower
    {
        public const int MODULE_ID = 83;
        public const int UI_MAIN = 0;
        public const int UI_RESULT = 1;
        public const int UI_SWEEP = 2;
        public const int UI_SWEEP_RESULT = 3;
        public const int UI_GATE_AWARD = 4;

        public const int REFRESH_GATES = 10;
        public const int REFRESH_RESET = 11;
        public const int REFRESH_MODEL = 12;
    }
		
    /// <summary>
    /// Tomb-king module, ID 84. Screens run 0 to 12 and REFRESH_ codes 10 to 15, so codes 10 to 12
    /// equal UI_TOMBKING_AWARD, UI_TOMBKING_FINAL_RANK and UI_TOMBKING_PRE_ESULT. DefineTombKing2
    /// repeats the first five screens and first three codes.
    /// </summary>
    public class DefineTombKing
    {
        public const int MODULE_ID = 84;

        public const int UI_MAIN = 0;
        public const int UI_SINGLERANK = 1;
        public const int UI_TOMBKING = 2;
        public const int UI_FINGHTRANK = 3;
        public const int UI_Tip = 4;
        public const int UI_1V1_MATCH = 5;
        public const int UI_1V1 = 6;
        public const int UI_1V1_RESULT = 7;
        public const int UI_TOMBKING_RESULT = 8;
        public const int UI_TOMBKING_HISTORY = 9;
        public const int UI_TOMBKING_AWARD = 10;
        public const int UI_TOMBKING_FINAL_RANK = 11;
        public const int UI_TOMBKING_PRE_ESULT = 12;

        /// <summary>
        /// The code run starts at 10 while the screens go up to 12, so the first three codes reuse
        /// screen values.
        /// </summary>
        public const int REFRESH_Match = 10;
        public const int REFRESH_CancelMatch = 11;
        public const int REFRESH_PlayDes = 12;
        public const int REFRESH_RANK = 13;
        public const int REFRESH_CHAOS = 14;
        public const int REFRESH_CHAOS_KILL = 15;
    }
    /// <summary>
    /// ID 85. It has one screen at 0 and one refresh code at 10.
    /// </summary>
    public class DefineDanYao
    {
        public const int MODULE_ID = 85;
        public const int UI_MAIN = 0;


        public const int REFRESH = 10;

    }
    /// <summary>
    /// Reincarnation module, ID 86. Screens run 0 to 9, and the single refresh code takes 10, the
    /// next value up.
    /// </summary>
    public class DefineReincarnation
    {
        public const int MODULE_ID = 86;
        public const int UI_MAIN = 0;
        public const int UI_ITEM_CELL = 1;
        public const int UI_ITEM_DETAIL = 2;
        public const int UI_ITEM_UPGRADE = 3;
        public const int UI_INJECTEXP = 4;
        public const int UI_GOLDBODY_UPATTRI = 5;
        public const int UI_GOLDBODY_DESC = 6;
        public const int UI_GOLDBODY_PANEL = 7;
        public const int UI_GOLDBODY_UPDATEEQU = 8;
        public const int UI_CLOSE_BOX = 9;

        public const int REFRESH_UPDATE_INFO = 10;

    }
    /// <summary>
    /// ID 87. Screens are 0 and 1, and the two codes after the 通讯 marker are 10 and 11.
    /// </summary>
    public class DefineGroupOnActivity
    {
        public const int MODULE_ID = 87;
        public const int UI_MAIN = 0;
        public const int UI_GROUP_PURCHASE = 1;

        //通讯//
        public const int CLOSE_UI = 10;
        public const int GROUP_PURCHASE_BUY = 11;
    }
    /// <summary>
    /// Boss-home module, ID 90. Screens run 0 to 3, and UI_CALL_BUY_TIME is 100.
    /// </summary>
    public class DefineBossHome
    {
        public const int MODULE_ID = 90;
        public const int UI_MAIN = 0;
        public const int UI_REWARD = 1;
        public const int UI_RESULT = 2;
        public const int UI_FIGHT_TIME_BUY = 3;
        


        public const int UI_CALL_BUY_TIME=100;




    }
    /// <summary>
    /// ID 91. It has four screen indices, 0 to 3, and no codes.
    /// </summary>
    public class DefineUnionResFight
    {
        public const int MODULE_ID = 91;
        public const int UI_MAIN = 0;
        public const int UI_REWARD = 1;
        public const int UI_DETAIL = 2;
        public const int UI_FIGHT_BOSS = 3;
    }
    /// <summary>
    /// ID 92. Op_Done is 1, the same value as UI_PREVIEW.
    /// </summary>
    public class DefineSearchShop
    {
        public const int MODULE_ID = 92;
        public const int UI_MAIN = 0;
        public const int UI_PREVIEW = 1;
        public const int Op_Done = 1;
    }

    /// <summary>
    /// ID 93, registered with HuangFeiModule. Screens and codes share one run, 0 to 3: UI_MAIN 0,
    /// Op_Done 1, UI_Gift 2, Queen_Item 3.
    /// </summary>
    public class DefineHuangfei
    {
        public const int MODULE_ID = 93;
        public const int UI_MAIN = 0;
        public const int Op_Done = 1;
        public const int UI_Gift = 2;
        public const int Queen_Item = 3;
    }
    /// <summary>
    /// ID 94. Screens run 0 to 2 and codes run 10 to 18 without gaps.
    /// </summary>
    public class DefineGodWeapon
    {
        public const int MODULE_ID = 94;
        public const int UI_MAIN = 0;
        public const int UI_SHAPE = 1;
        public const int UI_BLESS = 2;

        public const int FENGLING = 10;
        public const int STAGE = 11;
        public const int Active = 12;
        public const int Wear = 13;
        public const int BLESS_RESP = 14;
        public const int BLESS_PANEL = 15;
        public const int SHAPE_TIME = 16;
        public const int GODWEAPON_REFRESH = 17;
        public const int PROCESS_REFRESH = 18;
    }

    /// <summary>
    /// ID 95. It has three screen indices starting at 1.
    /// </summary>
    public class DefineUnionAuction
    {
        public const int MODULE_ID = 95;
        public const int UI_MAIN = 1;
        public const int UI_BUY_ASSERT = 2;
        public const int UI_INFO = 3;

    }
    /// <summary>
    /// ID 96. UI_GROUP and COMMAND_REFRESH_SECRET are both 5. The other commands, 6, 7 and 11, sit
    /// around UI_BATTLE (9) and GUIDE (10).
    /// </summary>
    public class DefineOrganize
    {
        public const int MODULE_ID = 96;
        public const int UI_MAIN = 1;
        public const int UI_ORGANIZE = 2;
        public const int UI_SEASON = 3;
        public const int UI_SECRET_ORDER = 4;
        public const int UI_GROUP = 5;
        public const int COMMAND_REFRESH_SECRET = 5;
        public const int COMMAND_TAKE_QUEST_CALLBACK = 6;
        public const int COMMAND_GIVEUP_QUEST_CALLBACK = 7;
        public const int UI_BATTLE = 9;
        public const int GUIDE = 10;
        public const int COMMAND_GROUP_REWARD = 11;
    }
    /// <summary>
    /// ID 97. Screens run 1 to 3 and codes 10 to 13.
    /// </summary>
    public class DefineMoneyHero
    {
        public const int MODULE_ID=97;
        public const int UI_MAIN=1;       
        public const int UI_RESULT=2;       
        public const int UI_RESULT_FINAL=3;


        public const int REFRESH_JOIN_NUM =10;
        public const int REFRESH_QUESTION = 11;
        public const int REFRESH_ANSWER = 12;
        public const int SHOW_HELP = 13;
    }
    /// <summary>
    /// ID 98, registered with GameNoticeyModule. It has screen UI_Main at 0 and two more
    /// UI_-prefixed values at 30 and 31.
    /// </summary>
    public class DefineGameNotice
    {
        public const int MODULE_ID  = 98;
        public const int UI_Main = 0;
        public const int UI_GAMENOTICE_REPLANT = 30;
        public const int UI_GAMENOTICE_UPDATE = 31;   
    }
    /// <summary>
    /// Baby module, ID 99. Screens use 0 to 7, 9 to 13, and 15 to 18. The four CALL_ codes are 0 to
    /// 3.
    /// </summary>
    public class DefineBaby
    {
        public const int MODULE_ID = 99;
        public const int UI_MAIN = 0;
        public const int UI_BABY_WASH = 1;
        public const int UI_BABY_SKILL_UI = 2;
        public const int UI_BABY_QUALITY_UP_CONFIRM = 3;
        public const int UI_BABY_Collocation = 4;
        public const int UI_BABY_SkillsPop = 5;
        public const int UI_BABY_BORN_HURRY_UP_CONFIRM = 6;
        public const int UI_BABY_Money = 7;
        public const int UI_BABY_Goods = 9;
        public const int UI_BABY_Spiritualrewa = 10;
        public const int UI_BABY_Pandect = 11;
        public const int UI_BABY_Return = 12;
        public const int UI_BABY_ToPractice = 13;
        public const int UI_BABY_WorldMap = 15;
        public const int UI_BABY_NewName = 16;
        public const int UI_BABY_WeaponInfo = 17;
        public const int UI_BABY_GoodNum = 18;

        /// <summary>
        /// The first three names and values repeat DefineMarriage's. CALL_REFRESH_MAIN shares 3
        /// with DefineMarriage.CALL_BABY_MAIN under a different name.
        /// </summary>
        public const int CALL_MARRIAGE_FUCKED = 0;
        public const int CALL_BABY_BORN_CHANGE = 1;
        public const int CALL_BABY_PREGNENT = 2;
        public const int CALL_REFRESH_MAIN = 3;
    }
    /// <summary>
    /// ID 100, with one screen at 0 and one refresh code at 10.
    /// </summary>
    public class DefineTransit
    {
        public const int MODULE_ID = 100;
        public const int UI_MAIN = 0;

        public const int REFRESH_PANEL = 10;
    }
    /// <summary>
    /// ID 101. Screens run 0 to 3; OP_ codes run 0 to 6, so the first four reuse screen values.
    /// </summary>
    public class DefineHappyClear
    {
        public const int MODULE_ID = 101;
        public const int UI_MAIN = 0;
        public const int UI_BATTLE = 1;
        public const int UI_RESULT = 2;
        public const int UI_REWARD = 3;

        public const int OP_NEXT_MONSTER = 0; 
        public const int OP_COUNT_DOWM_NOTIFY = 1;
        public const int OP_CLEAR_NOTIFY = 2;
        public const int OP_SCORE_NOTIFY = 3;
        public const int OP_CD_NOTIFY = 4;
        public const int OP_MATCH_STATE_CHANGE = 5;        
        public const int OP_HIDE_SHOW_FUNC = 6;       
    }
    /// <summary>
    /// ID 102. Screens run 0 to 4; the OP_ codes 1 to 3 overlap UI_BATTLE_INFO through
    /// UI_BATTLE_FIGHT_UI.
    /// </summary>
    public class DefineLongRaid
    {
        public const int MODULE_ID = 102;
        public const int UI_MAIN = 0;
        public const int UI_BATTLE_INFO = 1;
        public const int UI_BATTLE_RESULT = 2;
        public const int UI_BATTLE_FIGHT_UI = 3;
        public const int UI_FELLOW_INFO = 4;

        public const int OP_HP_RECOVERY = 1;
        public const int OP_BATTLE_FIGHT_INFO = 2;
        public const int OP_REWARD = 3;
    }

    /// <summary>
    /// Union city-fight module, ID 103, registered after its map module (104). Screens run 0 to 3.
    /// Codes are 11, 12 and 14 to 18, with 13 unused.
    /// </summary>
    public class DefineUnionCityFight
    {
        public const int MODULE_ID = 103;
        public const int UI_MAIN = 0;
        public const int UI_BATTLE = 1;
        public const int UI_HINT = 2;     
        public const int UI_RESULT = 3;     
        public const int REFRESH_MAINUI = 11;
        public const int REFRESH_BATTLEBUTTONS = 12;
        public const int REFRESH_REPAIR = 14;
        public const int SHOW_HINT= 15;
        public const int REFRESH_PILLARINFO = 16;
        public const int CLICK_PILLARBTN = 17;
        public const int GET_REWARD = 18;
    }

    /// <summary>
    /// ID 104, registered with UnionCityMapModule. It has one screen.
    /// </summary>
    public class DefineUnionCityFightMap
    {
        public const int MODULE_ID = 104;
        public const int UI_MAIN = 0;
    }

    /// <summary>
    /// ID 105. Screens run 0 to 3 and codes 10 to 12. REFRESH_DPS is 12 here but 0 in
    /// DefineBossDPS.
    /// </summary>
    public class DefineUnionResPointFight
    {
        public const int MODULE_ID = 105;
        public const int UI_MAIN = 0;
        public const int UI_BATTLE = 1;
        public const int UI_RESULT = 2;
        public const int UI_RESULT2 = 3;
        public const int REFRESH_AWARD = 10;
        public const int REFRESH_RANK = 11;
        public const int REFRESH_DPS = 12;
    }

    /// <summary>
    /// ID 106, with two screen indices.
    /// </summary>
    public class DefineHeartTower
    {
        public const int MODULE_ID = 106;
        public const int UI_MAIN = 0;
        public const int UI_RESULT = 1;
    }
    /// <summary>
    /// ID 107. It has eight screen indices, 0 to 7, and no codes.
    /// </summary>
    public class DefineWater
    {
        public const int MODULE_ID = 107;
        public const int UI_MAIN = 0;
        public const int UI_RESULT = 1;
        public const int UI_REWARD = 2;
        public const int UI_APPLY = 3;
        public const int UI_FIGHTING = 4;
        public const int UI_DOWN_TIP = 5;
        public const int UI_FINAL_MAIN = 6;
        public const int UI_BOARD_LIST = 7;

    }
    /// <summary>
    /// ID 108. Screens run 0 to 4, and SHOW_HELP and UPDATE are 10 and 11.
    /// </summary>
    public class DefineHideAndSeek
    {
        public const int MODULE_ID = 108;
        public const int UI_MAIN = 0;
        public const int UI_BATTLE = 1;
        public const int UI_RESULT = 2;
        public const int UI_READY = 3;
        public const int UI_RANK_AWARD = 4;
        public const int SHOW_HELP = 10;
        public const int UPDATE = 11;

        /// <summary>
        /// These three restart at 2 and equal UI_RESULT, UI_READY and UI_RANK_AWARD. DefineRoleBag
        /// also has SHOW_TIPS and CLOSE_TIPS, at 24 and 23.
        /// </summary>
        public const int UPDATE_NUM = 2;
        public const int SHOW_TIPS = 3;
        public const int CLOSE_TIPS = 4;
 
    }

    /// <summary>
    /// ID 109. Screens run 0 to 6. Codes cover 11 to 17, but 13 to 15 are declared last, after 16
    /// and 17.
    /// </summary>
    public class DefineGoldOrder
    {
        public const int MODULE_ID = 109;
        public const int UI_MAIN = 0;
        public const int UI_GOLDORDER = 1;
        public const int UI_EXCHANGE = 2;
        public const int UI_LEVELUP = 3;
        public const int UI_REWARD_PREVIEW = 4;
        public const int UI_BUY_ACTIVE = 5;
        public const int UI_QUEST = 6;
        public const int REFRESH_REWARDPANEL = 11;
        public const int REFRESH_REWARDLIST = 12;
        public const int GET_REWARD = 16;
        public const int SET_REWARDUPDATE_STATE = 17;

        public const int REFRESH_QUESTPANEL = 13;
        public const int REFRESH_QUESTSTATE = 14;
        public const int REFRESH_GIFTSTATE = 15;
    }
    /// <summary>
    /// ID 110. Screens 0 and 1, and one code at 0.
    /// </summary>
    public class DefineStarInvite
    {
        public const int MODULE_ID = 110;
        public const int UI_Main = 0;
        public const int UI_Friend = 1;

        public const int OP_AWARD_RECEIVE = 0;
    }
    /// <summary>
    /// Pets module, ID 111. It has five screen indices, 0 to 4, and no codes.
    /// </summary>
    public class DefinePets
    {
        public const int MODULE_ID = 111;
        public const int UI_Main = 0;
        public const int UI_Book_Palne = 1;
        public const int UI_Reborn = 2;
        public const int UI_Reborn_Name = 3;
        public const int UI_START_UP = 4;

    }

    /// <summary>
    /// ID 112. Screens run 0 to 2, and REFRESH_DATA is 10.
    /// </summary>
    public class DefineUnionSoul
    {
        public const int MODULE_ID = 112;
        public const int UI_MAIN = 0;
        public const int UI_BATTLE = 1;
        public const int UI_RESULT = 2;
        public const int REFRESH_DATA = 10;
    }
    /// <summary>
    /// ID 113. Its first five screens and three REFRESH_ codes carry the same names and values as
    /// DefineTombKing's.
    /// </summary>
    public class DefineTombKing2
    {
        public const int MODULE_ID = 113;

        public const int UI_MAIN = 0;
        public const int UI_SINGLERANK = 1;
        public const int UI_TOMBKING = 2;
        public const int UI_FINGHTRANK = 3;
        public const int UI_Tip = 4;

        public const int REFRESH_Match = 10;
        public const int REFRESH_CancelMatch = 11;
        public const int REFRESH_PlayDes = 12;
    }
    /// <summary>
    /// IDs 114-118: the music player, resource update, sidebar, action treasure and garden modules
    /// that the client states call, open and unload. No module registers under them:
    /// loading one logs an unregistered module and does nothing.
    /// </summary>
    public class DefineMusicPlayer
    {
        /// <summary>
        /// Has one code, OP_NORMAL_CALL, at 0, and no screen index.
        /// </summary>
        public const int MODULE_ID = 114;
        public const int OP_NORMAL_CALL = 0;
    }
    public class DefineResUpload
    {
        public const int MODULE_ID = 115;
        public const int UI_MAIN = 0;
        public const int OP_NORMAL_CALL = 0;
    }
    public class DefineSidebar
    {
        public const int MODULE_ID = 116;
    }
    public class DefineActionTreasure
    {
        public const int MODULE_ID = 117;
    }
    public class DefineGarden
    {
        public const int MODULE_ID = 118;
    }
    /// <summary>
    /// IDs 131-135: the fairy method, championship, partner challenge, platform privilege and
    /// navigation arrow modules that the role, search shop, goods and world map screens open, call
    /// and test. No module registers under them either.
    /// </summary>
    public class DefineFairyMethod
    {
        /// <summary>
        /// No class here uses IDs 119 to 130, so the numbering jumps from DefineGarden's 118 to
        /// this class's 131. UI_MAIN and OP_OPEN are 0 and 1.
        /// </summary>
        public const int MODULE_ID = 131;
        public const int UI_MAIN = 0;
        public const int OP_OPEN = 1;
    }
    public class DefineChampionship
    {
        public const int MODULE_ID = 132;
    }
    public class DefinePartnerChallenge
    {
        public const int MODULE_ID = 133;
        public const int OP_DISPLAY_ENERGY_PANEL = 1;
    }
    public class DefineTengXun
    {
        public const int MODULE_ID = 134;
        public const int UI_TASK = 1;
    }
    public class DefineNavigate
    {
        public const int MODULE_ID = 135;
        public const int UI_ARROW = 0;
    }
    /// <summary>
    /// ID 136: the treasure box, the quest-secret (bounty) module whose screens read C0591 and C0590,
    /// which the quest manager opens, calls and closes. No module registers under it either.
    /// </summary>
    public class DefineTreasureBox
    {
        /// <summary>
        /// Two screen indices (0, 1) and three codes (1 to 3).
        /// </summary>
        public const int MODULE_ID = 136;
        public const int OpenQuestSecretUI = 0;
        public const int OpenQuestSecretPracticeUI = 1;

        /// <summary>
        /// Shares 1 with OpenQuestSecretPracticeUI above; one is a screen index and the other a
        /// code.
        /// </summary>
        public const int PracticeSecretRefresh = 1;
        public const int OpenQuestSecretUIOnQuest = 2;
        public const int CancelXuanshang = 3;
    }
}
