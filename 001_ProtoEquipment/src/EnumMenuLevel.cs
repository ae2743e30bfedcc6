/// <summary>
/// A menu item's level (MenuItem.menuLevel): a top menu or a sub menu under superiorMenuId.
/// </summary>
public enum EnumMenuLevel
{
    Parent = 1,
    Sub = 2,
}
