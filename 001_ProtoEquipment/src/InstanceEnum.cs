/// <summary>
/// Instance kinds the server sends as instanceType (C0625, C0629). InstanceModule names only the
/// cross-server championship rounds; the copy screens write the other kinds as numbers (2, 12).
/// </summary>
public static class InstanceEnum
{
    public enum Type
    {
        BATTLEAGAINST_NEW_CROSS_CHAMPIONSHIP_ELIMIAE = 30,
        BATTLEAGAINST_NEW_CROSS_CHAMPIONSHIP_PROMOTION = 31,
    }
}
