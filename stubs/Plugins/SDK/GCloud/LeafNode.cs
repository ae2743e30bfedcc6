// Stands in for the GCloud SDK's LeafNode: one server in the directory tree, with its address and the player's roles on it.
namespace GCloud
{
    public class LeafNode : TreeNodeBase
    {
        public string Url = "";
        public TDirCustomData CustomData = new TDirCustomData();
        public TDirRoleCollection RoleCollection = new TDirRoleCollection();
    }
}
