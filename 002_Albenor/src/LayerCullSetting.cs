using UnityEngine;

/// <summary>
/// Layer cull setting.
/// 层间遮挡设置：第N层OBJECT显示到第N+1层时的遮挡距离设置
/// </summary>
[System.Serializable]
public class LayerCullSetting
{
	/// <summary>
	/// One entry configures the cull distance for one layer.
	/// </summary>
	public int layer;
	public float cullDistance;
}
