/// <summary>
/// skillType of a role skill: active skills need limitLevel, passive ones awaken at awakenLevel.
/// </summary>
public enum XB_INITIATIVESKILLTYPE
{
    Initia = 0,
    PAssiness = 1,
}
