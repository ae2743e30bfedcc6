/// <summary>
/// Which recovery a RetrieveItem row offers: the normal one (0) or the perfect one.
/// </summary>
public enum RetriveType
{
    NORMAL = 0,
    Perfect = 1,
    Common = NORMAL,
}
