// Stands in for the GCloud SDK's ITdir: a client of the server directory service.
namespace GCloud
{
    public interface ITdir
    {
        event QueryTreeHandler QueryTreeEvent;
        bool Initialize(TdirInitInfo info);
        bool IsConnected();
        bool QueryTree(int bigAreaId);
        void Update();
    }
}
