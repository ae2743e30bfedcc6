/// <summary>
/// The opType of a C2887_FlopPrepareReqMessage: turn one card or all of them.
/// </summary>
public static class FlopOpType
{
    public const int SINGLE = 1;
    public const int ALL = 2;
}
