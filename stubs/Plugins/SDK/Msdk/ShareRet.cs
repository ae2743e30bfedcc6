// Stands in for the MSDK platform SDK: the ShareRet callback data.
namespace Msdk
{
    public class ShareRet
    {
        public int flag;
        public string desc = "";
        public int platform;
        public string extInfo = "";
    }
}
