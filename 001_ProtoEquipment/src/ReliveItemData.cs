/// <summary>
/// One revive option offered on entering a map (C0203 reviveItem): its kind, name, token cost and
/// revive time.
/// </summary>
public class ReliveItemData
{
    public ReliveType type;
    public string name;
    public int tokenItem;
    public int time;
}
