/// <summary>
/// pageId of a genius page: the attack page and the second, helper page that must be activated
/// (C0924) before use.
/// </summary>
public enum GeniusPageType
{
    AttackType = 1,
    HelperType = 2,
}
