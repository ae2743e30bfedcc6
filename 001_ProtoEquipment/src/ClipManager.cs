/// <summary>
/// The role's fragment (chip) container: the same stacks by instance id as the bag, filled from the
/// server's goods operations on the Chip container.
/// </summary>
public class ClipManager : ItemManager
{
    public ClipManager(GameRolePlayer owner) : base(owner)
    {
    }
}
