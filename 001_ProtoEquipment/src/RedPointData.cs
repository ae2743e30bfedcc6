/// <summary>
/// One red point of RedPoint.xml: where it shows, the menu function (menuId) and the screen (uiId)
/// of that function; 0 for none.
/// </summary>
public class RedPointData : IClientData
{
    public int id;
    public int menuId;
    public int uiId;

    public int MainKey
    {
        get { return id; }
    }
}
