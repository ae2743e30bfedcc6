// Stands in for the MSDK platform SDK: the WXGroupInfo callback data.
namespace Msdk
{
    public class WXGroupInfo
    {
        public string openIdList = "";
        public string memberNum = "";
        public string chatRoomURL = "";
        public int status;
    }
}
