/// <summary>
/// Plain carrier for a role's name, id and union name, passed as the open parameter to
/// ItemClickOPMainUI.
/// </summary>
public class ItemClickOPData
{
	public string RoleName;

	public int RoleID;

	public string UnionName;
}
