// Stands in for the MSDK platform SDK: the LocalMessageAndroid callback data.
namespace Msdk
{
    public class LocalMessageAndroid
    {
        public int type;
        public int action_type;
        public string title = "";
        public string content = "";
        public string date = "";
        public string hour = "";
        public string min = "";
    }
}
