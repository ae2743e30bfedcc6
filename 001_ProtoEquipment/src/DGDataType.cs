/// <summary>
/// The guild's SDK group state as SDKConnecterRoot.GetSDKGroupState reports it: no group yet (0),
/// the player is in the group (1), a group exists without the player (2).
/// </summary>
public enum DGDataType
{
    DG_DATA_OUT = 0,
    DG_DATA_IN = 1,
    DG_DATA_HIDE = 2,
}
