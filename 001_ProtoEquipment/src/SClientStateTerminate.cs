/// <summary>
/// 游戏终结化状态
/// </summary>
public class SClientStateTerminate : AClientMainStateBase
{
    /// <summary>
    /// Created lazily on the first GetInstance call; the private constructor keeps other code from
    /// making more.
    /// </summary>
    private static SClientStateTerminate _instance = null;

    private SClientStateTerminate() 
        : base()
    {
    }

    public static SClientStateTerminate GetInstance()
    {
        if (_instance == null)
        {
            _instance = new SClientStateTerminate();
        }

        return _instance;
    }

    /// <summary>
    /// Entering this state tears everything down at once; Update and OnExit do nothing afterwards.
    /// </summary>
    override public void OnEnter(object param)
    {
        TerminateSubSystem();
    }

    override public void Update(float deltaTime)
    {
    }

    override public void OnExit(object param)
    {
    }

    /// <summary>
    /// Shuts down the alert and render-texture helpers, then the game managers, the server helpers,
    /// the skill managers, scene and effects, the module manager and input, in that order; any new
    /// subsystem should go before the final call.
    /// </summary>
    private void TerminateSubSystem()
    {
        AlertManager.GetInstance().Terminate();
        UIRenderTextureMngr.Instance().Terminal();
        RenderTextureMngr.Instance().Terminate();

        GameMainEquipManager.GetInstance().Terminate();
        GameMainMarriageManager.GetInstance().Terminate();
        GameMainQuestManager.GetInstance().Terminate();
        GameMainSocialManager.GetInstance().Terminate();
        GameMainUnionManager.GetInstance().Terminate();
        GameMainTeamManager.GetInstance().Terminate();
        GameMainMarketAndOpertionManager.GetInstance().Terminate();
        GameMainActivityManager.GetInstance().Terminate();
        GameMain2Manager.GetInstance().Terminate();
        GameMainInstanceManager.GetInstance().Terminate();
        GameMainSceneManager.GetInstance().Terminate();
        GameMainRoleEnterManager.GetInstance().Terminate();
        GameMainManager.GetInstance().Terminate();

        // The network helpers stop only after every game manager has been terminated.
        GameServerHelper.GetInstance().Terminate();
        AuthServerHelper.GetInstance().Terminate();

        XBSkillManager.GetInstance().Terminate();
        XBRolePlayerSkillManager.GetInstance().Terminate();


        SteinSceneManager.GetInstance().Terminate();
        FXManager.GetInstance().Terminate();

        SteinModuleManager.GetInstance().Terminate();

        SteinInputManager.GetInstance().Terminate();
        // 这句放到最后 因为很多模块都有可能调用这个
        PlayerPrefsHelper.Terminate();
    }
}
