/*
 * Static relay for SmallMapUiFjdxApplyEvent. InvokeEvent needs at least one subscriber, because
 * invoking a null event throws.
 */
using System;

using ProtoMap;

/// <summary>
/// 地图打开完成监听器
/// 监听完成之后若需要初始化操作，则必须使用事件来触发，而不能直接调用相关方法
/// </summary>
public static class MapOpenedListener
{
    /// <summary>
    /// 分解大形请求
    /// </summary>
    public static event SmallMap_FjdxApply_Hadnler SmallMapUiFjdxApplyEvent;

    public static void InvokeEvent(object sender, EventArgs e)
    {
        SmallMapUiFjdxApplyEvent(sender, e);
    }
}
