// Stands in for the GCloud SDK's QueryTreeHandler: the answer to a directory tree query.
namespace GCloud
{
    public delegate void QueryTreeHandler(Result result, TreeInfo tree);
}
