// Stands in for the GCloud SDK's role collection: the player's roles on a server.
using System.Collections.Generic;

namespace GCloud
{
    public class TDirRoleCollection
    {
        public List<TDirRoleInfo> RoleInfos = new List<TDirRoleInfo>();
    }
}
