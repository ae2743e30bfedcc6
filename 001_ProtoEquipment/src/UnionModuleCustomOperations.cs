/// <summary>
/// Operation codes that UnionModule.ProcessCustomCommand switches on (guild windows' refreshes).
/// The same dispatch also tests XBModuleDefine.DefineUnion's UI_GuideClose (15), SET_AUTO_AGREE (18)
/// and SHOW_CITY_TOGGLE (20), and UnionWarModuleCostomOperations, so these start at 100 to stay apart.
/// </summary>
public enum UnionModuleCustomOperations
{
    UNION_LIST_REFRESH = 100,
    MAIN_REFRESH,
    INFO_REFRESH,
    MEMBER_REFRESH,
    DONATE_REFRESH,
    UNION_INFO_REFRESH,
    MESSAGE_REFRESH,
    ONLINE_PLUS1,
    UNION_LIST_REFRESH_JOIN_APPLY,
    BOSS_REFRESH,
    ONEKEY_REFRESH,
    ALLIANCE_LIST_REFRESH,
    ALLIANCE_ONEKEY_REFRESH,
    STRUCT_REFRESH,
    MONEY_REFRESH,
    PEOPLE_DONATE_REFRESH,
    PEOPLE_UNIONNUM_REFRESH,
    PEOPLE_ALLIANCE_REFRESH,
    PEOPLE_WAR_REFRESH,
    CHANGE_NAME,
}
