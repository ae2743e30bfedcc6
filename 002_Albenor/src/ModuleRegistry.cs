/*
 * Describes one registered module: the two-argument constructor records a C# type to instantiate,
 * while the id-only constructor marks a Lua module and leaves the type null.
 */
using System;

public class ModuleRegistry
{

    int mModuleID;

    Type mModuleType;

    bool mIsLua;

    public ModuleRegistry(int moduleId, Type moduleType)
    {
        mModuleID = moduleId;
        mModuleType = moduleType;
        mIsLua = false;
    }

    public ModuleRegistry(int moduleId)
    {
        mModuleID = moduleId;
        mIsLua = true;
    }

    public int ModuleID { get { return mModuleID; } }

    public Type ModuleType { get { return mModuleType; } }

    public bool IsLua { get { return mIsLua; } }
}
