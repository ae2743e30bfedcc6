/// <summary>
/// Guild war operation codes that UnionModule.ProcessCustomCommand tests in the same int dispatch as
/// UnionModuleCustomOperations, so they are numbered after those.
/// </summary>
public enum UnionWarModuleCostomOperations
{
    WAR_LIST_REFRESH = 200,
    WAR_ONEKEY_REFRESH,
}
