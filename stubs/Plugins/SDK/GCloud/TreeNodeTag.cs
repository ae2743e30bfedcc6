// Stands in for the GCloud SDK's TreeNodeTag: marks on a server directory node.
namespace GCloud
{
    [System.Flags]
    public enum TreeNodeTag { None = 0, Hot = 1, New = 2, Recommend = 4, Limited = 8, Experience = 16 }
}
