/// <summary>
/// type of a wedding party blessing item and of the C1326 request that uses it; 0 is none.
/// </summary>
public enum MarryPartyBlessType
{
    FIREWORK = 1,
    RED_PACKET = 2,
}
