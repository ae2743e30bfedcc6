/// <summary>
/// The role's gold body pieces: worn like equipment, in their own ten slots.
/// </summary>
public class GoldBodyManager : EquipmentManager
{
    public const int GOLDBODY_COUNT = 10;

    public GoldBodyManager(GameRolePlayer owner) : base(owner, GOLDBODY_COUNT)
    {
    }
}
