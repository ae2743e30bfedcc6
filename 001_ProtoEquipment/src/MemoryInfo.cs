/*
 * Device memory figures filled by AndroidCommon.GetSystemMemory.
 */
using UnityEngine;

public class MemoryInfo
{
    public long availMem;
    public bool lowMemory;
    public long threshold;

    public override string ToString()
    {
        // Fields are joined without separators.
        return   availMem + "" + lowMemory  + "" + threshold;
    }
}
