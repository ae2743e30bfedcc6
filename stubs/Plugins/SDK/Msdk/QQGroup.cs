// Stands in for the MSDK platform SDK: the QQGroup callback data.
namespace Msdk
{
    public class QQGroup
    {
        public string _groupId = "";
        public string _groupName = "";
    }
}
