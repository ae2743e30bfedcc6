// Stands in for the MSDK platform SDK: the ePlatform enum.
namespace Msdk
{
    public enum ePlatform { ePlatform_None = 0, ePlatform_Weixin = 1, ePlatform_QQ = 2, ePlatform_WTLogin = 3, ePlatform_QQHall = 4, ePlatform_Guest = 5 }
}
