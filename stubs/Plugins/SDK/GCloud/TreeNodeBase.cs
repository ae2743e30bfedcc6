// Stands in for the GCloud SDK's TreeNodeBase: a node of the server directory tree.
namespace GCloud
{
    public abstract class TreeNodeBase
    {
        public int Id;
        public int ParentId;
        public string Name = "";
        public TreeNodeTag Tag;
        public TreeNodeFlag Flag;
    }
}
