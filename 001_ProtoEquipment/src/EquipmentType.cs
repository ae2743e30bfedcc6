/// <summary>
/// The role's equipment slots, in the order of the equipment manager's cells (the equipment's
/// secondType): RoleBagUI lays the slots out in two columns of six by these values.
/// </summary>
public enum EquipmentType
{
    Arm = 0,
    Head = 1,
    Body = 2,
    Belt = 3,
    Necklace = 4,
    Earring = 5,
    Leg = 6,
    Feet = 7,
    Collect = 8,
    Tattoo = 9,
    Ring = 10,
    ArmGuard = 11,
}
