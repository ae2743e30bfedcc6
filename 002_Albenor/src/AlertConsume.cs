/// <summary>
/// Plain data record pairing an icon id with a consume description string.
/// </summary>
public class AlertConsume{
    public int iconid;
    public string consumeDes;
    public AlertConsume()
    {
    }
}
