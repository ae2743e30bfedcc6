/// <summary>
/// Item events a SelectRoleItem raises to SelectCharacterUI.
/// </summary>
public enum RoleItemEventOp
{
    OP_ON_ROLE_SELECT = 1,
    OP_ON_DELETE_ROLE = 2,
    OP_ON_CREATE_ROLE = 3,
}
