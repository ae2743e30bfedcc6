/// <summary>
/// What a role info refresh call asks the role screen to redraw; BattlePowerRefresh2 follows a
/// gather level-up of mine types below 3.
/// </summary>
public enum RoleInfoType
{
    BattlePowerRefresh2 = 2,
}
