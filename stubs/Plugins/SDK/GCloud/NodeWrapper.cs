// Stands in for the GCloud SDK's NodeWrapper: holds a directory node, a category or a server.
namespace GCloud
{
    public class NodeWrapper
    {
        readonly TreeNodeBase node;

        public NodeWrapper(TreeNodeBase node) { this.node = node; }

        public TreeNodeBase GetNode() { return node; }
    }
}
