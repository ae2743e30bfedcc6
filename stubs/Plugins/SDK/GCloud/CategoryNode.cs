// Stands in for the GCloud SDK's CategoryNode: a group of servers in the directory tree.
namespace GCloud
{
    public class CategoryNode : TreeNodeBase { }
}
