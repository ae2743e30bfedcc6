/// <summary>
/// A lazily created single instance that stores one marriage id string, which is read and written
/// through MarryId.
/// </summary>
public class MarriageSingleton
{
    private static MarriageSingleton m_MarriageSingleton;
    private string marryId;

    public MarriageSingleton()
    {

    }

    public static MarriageSingleton GetInst()
    {
        if (m_MarriageSingleton == null)
        {
            m_MarriageSingleton = new MarriageSingleton();
        }
        return m_MarriageSingleton;
    }

    public string MarryId
    {
        get { return marryId; }
        set { marryId = value; }
    }
    
}
