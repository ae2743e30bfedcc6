/// <summary>
/// The category of a ShowAttrInfoItem on the role attribute panel (C1101): LeadingRoleUI lists
/// basic, secondary and advanced attributes apart and drops any other category.
/// </summary>
public enum SAttrCategory
{
    SAC_BASIC = 1,
    SAC_SECONDARY = 2,
    SAC_ADVANCED = 3,
}
