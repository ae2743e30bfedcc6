// Stands in for the GCloud SDK's TdirInitInfo: where the directory service is and who asks.
namespace GCloud
{
    public class TdirInitInfo
    {
        public string Url = "";
        public string OpenID = "";
    }
}
