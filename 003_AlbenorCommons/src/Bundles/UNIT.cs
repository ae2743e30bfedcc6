/*
 * Size units from bytes up to gigabytes, smallest first.
 */
namespace Albenor.Commons.Bundles
{
    public enum UNIT
    {
        BYTE,
        KB,
        MB,
        GB
    }
}
