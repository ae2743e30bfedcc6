/*
 * Holds the single game core, which owns the top-level client state machine and passes engine
 * events on to it. Startup builds the machine with one registered state per CORE_STATE value and
 * named transitions between them, then starts it in FIRSTLOAD. FrameUpdate sends the frame delta
 * to the shared divided updater. The focus, pause and restart calls go to whatever state is
 * current. Terminate, GameMainStateMachine and CurState read _gameStateMachine, which is only
 * created inside Startup, so Startup must run first.
 */
using UnityEngine;

public sealed class SteinGameCore
{
    public enum CORE_STATE
    {
        MAIN_MENU = 0,
        FIRSTLOAD = 1,
        FUNC_MENU = 2,
        COMBAT_LOAD = 3,
        IN_COMBAT = 4,
        FUNC_LOAD = 5,
        BACK_TO_MAIN = 6,
        TERMINATE = 7,
        TEST_MODE = 8
    }

    /// <summary>
    /// volatile makes sure that a thread seeing a non-null value also sees a fully built instance,
    /// which the lock-free first check in GetInstance depends on.
    /// </summary>
    private static volatile SteinGameCore _instance = null;
    private static readonly object _lockHelper = new object();

    private SteinGameCore()
    {
    }

    /// <summary>
    /// Uses double-checked locking: the outer check skips the lock once the instance exists, and
    /// the inner check stops two threads that both saw null from each creating an instance.
    /// </summary>
    public static SteinGameCore GetInstance()
    {
        if (_instance == null)
        {
            lock (_lockHelper)
            {
                if (_instance == null)
                {
                    _instance = new SteinGameCore();
                }
            }
        }

        return _instance;
    }

    public void FrameUpdate(float deltaTime)
    {
        SDevidedUpdater.GetInstance().DivideUpdate(deltaTime);
    }

    public void FixFrameUpdate(float deltaTime)
    {
    }

    public void Startup(object param = null)
    {
        SetupFSM();
        _gameStateMachine.StartFSM();
    }

    /// <summary>
    /// Moves the machine into TERMINATE before shutting it down, so the terminate state gets its
    /// enter step while the machine is still running.
    /// </summary>
    public void Terminate(object param = null)
    {
        _gameStateMachine.ChangeState(SteinGameCore.CORE_STATE.TERMINATE, null);
        _gameStateMachine.Terminate(null);
    }

    /// <summary>
    /// Creates a new machine on every call, replacing any earlier one, and must run before
    /// StartFSM. Transitions are looked up by name and source state, so one name such as
    /// "ToTerminate" can be registered once for each source. Later transitions use enum keys in
    /// place of state instances, relying on the RegistState mapping made just above.
    /// </summary>
    void SetupFSM()
    {
        _gameStateMachine = new SteinStateMachine<SteinGameCore, SteinGameCore.CORE_STATE>(this);
        _gameStateMachine.Startup(null);

        _gameStateMachine.RegistState(SteinGameCore.CORE_STATE.MAIN_MENU, SClientStateMainMenu.GetInstance());
        _gameStateMachine.RegistState(SteinGameCore.CORE_STATE.FIRSTLOAD, SClientStateFirstLoading.GetInstance());
        _gameStateMachine.RegistState(SteinGameCore.CORE_STATE.FUNC_MENU, SGameStateFuncMenu.GetInstance());
        _gameStateMachine.RegistState(SteinGameCore.CORE_STATE.COMBAT_LOAD, SClientStateSceneLoading.GetInstance());
        _gameStateMachine.RegistState(SteinGameCore.CORE_STATE.IN_COMBAT, SGameStateBattle.GetInstance());
        _gameStateMachine.RegistState(SteinGameCore.CORE_STATE.FUNC_LOAD, SClientStateFunctionMenuLoading.GetInstance());
        _gameStateMachine.RegistState(SteinGameCore.CORE_STATE.BACK_TO_MAIN, SClientStateBackToMainMenu.GetInstance());
        _gameStateMachine.RegistState(SteinGameCore.CORE_STATE.TERMINATE, SClientStateTerminate.GetInstance());
        _gameStateMachine.RegistState(SteinGameCore.CORE_STATE.TEST_MODE, SGameStateReplay.GetInstance());

        _gameStateMachine.RegistTransition("ToFirstLoad", SClientStateMainMenu.GetInstance(), SClientStateFirstLoading.GetInstance());
        _gameStateMachine.RegistTransition("ToTerminate", SClientStateMainMenu.GetInstance(), SClientStateTerminate.GetInstance());

        _gameStateMachine.RegistTransition("ToFuncMenu", SClientStateFirstLoading.GetInstance(), SGameStateFuncMenu.GetInstance());
        _gameStateMachine.RegistTransition("ToTerminate", SClientStateFirstLoading.GetInstance(), SClientStateTerminate.GetInstance());

        _gameStateMachine.RegistTransition("ToCombatLoad", SGameStateFuncMenu.GetInstance(), SClientStateSceneLoading.GetInstance());
        _gameStateMachine.RegistTransition("BackToMainMenu", SGameStateFuncMenu.GetInstance(), SClientStateBackToMainMenu.GetInstance());
        _gameStateMachine.RegistTransition("ToTerminate", SGameStateFuncMenu.GetInstance(), SClientStateTerminate.GetInstance());

        _gameStateMachine.RegistTransition("ToCombat", SteinGameCore.CORE_STATE.COMBAT_LOAD, SteinGameCore.CORE_STATE.IN_COMBAT);
        _gameStateMachine.RegistTransition("ToTerminate", SteinGameCore.CORE_STATE.COMBAT_LOAD, SteinGameCore.CORE_STATE.TERMINATE);

        _gameStateMachine.RegistTransition("ToFuncLoad", SteinGameCore.CORE_STATE.IN_COMBAT, SteinGameCore.CORE_STATE.FUNC_LOAD);
        _gameStateMachine.RegistTransition("BackToMainMenu", SteinGameCore.CORE_STATE.IN_COMBAT, SteinGameCore.CORE_STATE.BACK_TO_MAIN);
        _gameStateMachine.RegistTransition("ToTerminate", SteinGameCore.CORE_STATE.IN_COMBAT, SteinGameCore.CORE_STATE.TERMINATE);

        _gameStateMachine.RegistTransition("ToFuncMenu", SteinGameCore.CORE_STATE.FUNC_LOAD, SteinGameCore.CORE_STATE.FUNC_MENU);
        _gameStateMachine.RegistTransition("ToTerminate", SteinGameCore.CORE_STATE.FUNC_LOAD, SteinGameCore.CORE_STATE.TERMINATE);

        // BACK_TO_MAIN can only go on to MAIN_MENU, and no transitions are registered from
        // TERMINATE or TEST_MODE.
        _gameStateMachine.RegistTransition("ToMainMenu", SteinGameCore.CORE_STATE.BACK_TO_MAIN, SteinGameCore.CORE_STATE.MAIN_MENU);

        SteinGameCore.CORE_STATE startCoreState = SteinGameCore.CORE_STATE.FIRSTLOAD;

        bool isReplayMode = false;

        if (isReplayMode)
        {
            startCoreState = SteinGameCore.CORE_STATE.TEST_MODE;
        }

        _gameStateMachine.SetStartState(startCoreState);
    }
    public SteinStateMachine<SteinGameCore, SteinGameCore.CORE_STATE> GameMainStateMachine { get { return _gameStateMachine; } }

    SteinStateMachine<SteinGameCore, SteinGameCore.CORE_STATE> _gameStateMachine;

    /// <summary>
    /// Null until Startup has built the machine, and also null when the current state is not an
    /// AClientMainStateBase, because of the as-cast.
    /// </summary>
    public AClientMainStateBase CurState
    {
        get
        {
            return _gameStateMachine?.currentState as AClientMainStateBase;
        }
    }

    public void OnAppDidBecomeActive()
    {
        CurState.OnAppDidBecomeActive();
    }

    public void OnAppWillDeactive()
    {
        CurState.OnAppWillDeactive();
    }
	
	public void RestartGame()
    {
        CurState.RestartGame();
    }

    public void OnApplicationFocus(bool focusStatus)
    {
    }

    /// <summary>
    /// True means the app is pausing and the state is told it is deactivating; false means it is
    /// resuming. Nothing happens while CurState is null.
    /// </summary>
    public void OnApplicationPause(bool pauseStatus)
    {
        if (CurState != null)
        {
            if (pauseStatus)
                CurState.OnAppWillDeactive();
            else
                CurState.OnAppDidBecomeActive();
        }
    }
}
