
/// <summary>
/// Lazily creates and returns one shared instance through GetInst; the class holds no other state.
/// </summary>
public class SmallMapManger
{
    private static SmallMapManger fellowManager = null;

    public static SmallMapManger GetInst()
    {
        if (fellowManager == null)
        {
            fellowManager = new SmallMapManger();
        }
        return fellowManager;
    }
}
