// Stands in for the MSDK platform SDK: the eWechatScene enum.
namespace Msdk
{
    public enum eWechatScene { WechatScene_Session = 0, WechatScene_Timeline = 1 }
}
