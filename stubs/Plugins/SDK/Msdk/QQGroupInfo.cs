// Stands in for the MSDK platform SDK: the QQGroupInfo callback data.
namespace Msdk
{
    public class QQGroupInfo
    {
        public string groupName = "";
        public string fingerMemo = "";
        public string memberNum = "";
        public string maxNum = "";
        public string ownerOpenid = "";
        public string unionid = "";
        public string zoneid = "";
        public string adminOpenids = "";
        public string groupOpenid = "";
        public string groupKey = "";
        public string relation = "";
    }
}
