// Stands in for the MSDK platform SDK: the eQQScene enum.
namespace Msdk
{
    public enum eQQScene { QQScene_None = 0, QQScene_QZone = 1, QQScene_Session = 2 }
}
