/// <summary>
/// Build settings read at start: SteinGameEntry hands operaterType to SDKConnecterRoot.SetConnecter.
/// </summary>
public class SteinGameConfiger
{
    private static SteinGameConfiger _instance;

    /// <summary>
    /// The SDK this build uses; the development connecter unless a build sets another.
    /// </summary>
    public GameOperatorType operaterType = GameOperatorType.GP_DEVELOPMENT_SDK;

    private SteinGameConfiger()
    {
    }

    public static SteinGameConfiger GetInstance()
    {
        if (_instance == null)
            _instance = new SteinGameConfiger();
        return _instance;
    }
}
