/// <summary>
/// What a role icecept (brush man) update does to the client's list, as
/// BrushManDataManager.AddOrDelRoleIceceptItem reads it: a new one is added, one is removed, or a
/// held one is replaced by its new state.
/// </summary>
public enum RoleIceceptAction
{
    add = 1,
    delete = 2,
    modify = 3,
}
