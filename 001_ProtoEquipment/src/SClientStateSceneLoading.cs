/// <summary>
/// Loading-state placeholder kept as a single shared instance: GetInstance creates it once with
/// double-checked locking, and the volatile field lets other threads see it fully built. Its
/// OnEnter, Update and OnExit do nothing.
/// </summary>
public class SClientStateSceneLoading : AClientMainStateBase
{
    private static volatile SClientStateSceneLoading _instance = null;
    private static readonly object _lockHelper = new object();

    private SClientStateSceneLoading() : base()
    {
    }

    public static SClientStateSceneLoading GetInstance()
    {
        if (_instance == null)
        {
            lock (_lockHelper)
            {
                if (_instance == null)
                {
                    _instance = new SClientStateSceneLoading();
                }
            }
        }

        return _instance;
    }

    override public void OnEnter(object param)
    {
    }

    override public void Update(float deltaTime)
    {
    }

    override public void OnExit(object param)
    {
    }
}
