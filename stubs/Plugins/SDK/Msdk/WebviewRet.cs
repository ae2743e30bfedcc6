// Stands in for the MSDK platform SDK: the WebviewRet callback data.
namespace Msdk
{
    public class WebviewRet
    {
        public int flag;
        public string msgJsonData = "";
    }
}
