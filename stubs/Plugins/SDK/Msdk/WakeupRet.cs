// Stands in for the MSDK platform SDK: the WakeupRet callback data.
using System.Collections.Generic;

namespace Msdk
{
    public class WakeupRet
    {
        public int flag;
        public string desc = "";
        public int platform;
        public string media_tag_name = "";
        public string open_id = "";
        public string messageExt = "";
        public string lang = "";
        public string country = "";
        public List<KVPair> extInfo = new List<KVPair>();
    }
}
