// Stands in for the MSDK platform SDK: the KVPair callback data.
namespace Msdk
{
    public class KVPair
    {
        public string key;
        public string value;
    }
}
