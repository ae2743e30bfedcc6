using System;


using ProtoMap;

/// <summary>
/// 地图界面打开事件参数
/// </summary>
public class MapOpenEventArgs : EventArgs
{
}
