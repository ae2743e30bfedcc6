/// <summary>
/// Names of the role's animator parameters that the code sets by name (AnimPlayActionWithStr).
/// ROLE_SNOW is the bool of the idle action in snow weather, set on after 5 s idle and off when
/// the role is busy.
/// </summary>
public static class SteinAnimName
{
    public const string ROLE_SNOW = "Snow";
}
