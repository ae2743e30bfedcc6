using UnityEngine;

/// <summary>
/// Component contains all data used by LOD, including which LOD group it belongs to, it's LOD distance, etc 
/// </summary>
public class SteinLODItemData : MonoBehaviour
{
	/// <summary>
	/// Data only. This component performs no LOD work itself.
	/// </summary>
	public LODObjectType type;
	public string groupName;            //This object belongs to which LOD group 
	public float[] lodDistance;         //For large doodads, the LOD distance is used for fade-out/delete, for small ones it is for deletion
	public bool lastLevelDeactive;			//为true时表示最后一级LOD将不进行显示大小场景物件组的隐藏显示操作
}
