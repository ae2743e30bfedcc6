// Stands in for the MSDK platform SDK: the TokenRet callback data.
namespace Msdk
{
    public class TokenRet
    {
        public int type;
        public string value;
        public long expiration;
    }
}
