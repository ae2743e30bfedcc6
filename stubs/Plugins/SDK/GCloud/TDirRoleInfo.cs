// Stands in for the GCloud SDK's TDirRoleInfo: one of the player's roles on a server.
namespace GCloud
{
    public class TDirRoleInfo
    {
        public ulong RoleId;
        public string RoleName = "";
        public int RoleLevel;
        public string UserData = "";
    }
}
