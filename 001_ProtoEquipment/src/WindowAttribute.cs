using System;

/// <summary>
/// Declares a UI class's window: id, prefab name, lua flag, layer, full-screen flag, bundle, parent
/// and extra, in PracticeUI's order. Nothing in the client reads it; the window is registered through
/// its module.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class WindowAttribute : Attribute
{
    public WindowAttribute(int windowId, string prefabName, bool isLua, int layer, bool fullScreen, string bundleName, string parentName, string extra)
    {
    }
}
