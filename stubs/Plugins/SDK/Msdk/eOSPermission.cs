// Stands in for the MSDK platform SDK: the eOSPermission enum.
namespace Msdk
{
    public enum eOSPermission { WG_PERMISSION_ALL = 0x7FFFFFFF }
}
