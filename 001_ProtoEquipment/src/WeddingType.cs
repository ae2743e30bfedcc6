/// <summary>
/// The wedding party grade, as ProtoMarriage sends it in partyType.
/// </summary>
public enum WeddingType
{
    Low = 1,
    Highter = 2,
    Luxury = 3,
}
