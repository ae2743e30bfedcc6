using UnityEngine;

///<summary>
/// 小品类型lod控制器
///</summary>
public class LODObjDecal : LODObject
{
    public float viewDistance;  //View distance in meters (per vertical units if the terrain is not flat)

    protected float mDistance;

    ///<summary>
    /// 初始化
    ///</summary>
    protected override void InitInternal()
    {
        // Squared once so LODUpdate can compare against sqrMagnitude; e.g. 30 m gives 900.
        mDistance = viewDistance * viewDistance;
    }

    ///<summary>
    /// 距离检测
    ///</summary>
    public override void LODUpdate()
    {
        // With no observer the distance is 0, so the object stays active unless viewDistance is 0.
        if (CalcuSqrDistance() >= mDistance)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
        }
    }
}
