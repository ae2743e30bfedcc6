// Stands in for the MSDK platform SDK: the NoticeInfo callback data.
namespace Msdk
{
    public class NoticeInfo
    {
        public string msg_id = "";
        public string open_id = "";
        public string msg_url = "";
        public string msg_title = "";
        public string msg_content = "";
    }
}
