/// <summary>
/// The role's gem bag: a container without a size, kept like the chips.
/// </summary>
public class GemManager : ClipManager
{
    public GemManager(GameRolePlayer owner) : base(owner)
    {
    }
}
