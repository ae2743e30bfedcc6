// Stands in for the GCloud SDK's TreeNodeFlag: a server's load state.
namespace GCloud
{
    public enum TreeNodeFlag { Unavailable = 0, Fine = 1, Crown = 2, Heavy = 3 }
}
