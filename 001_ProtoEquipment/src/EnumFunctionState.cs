/// <summary>
/// A game function's state as the server sends it (GameFunctionDataItem.state): 1 is open.
/// </summary>
public enum EnumFunctionState
{
    Lock = 0,
    Open = 1,
}
