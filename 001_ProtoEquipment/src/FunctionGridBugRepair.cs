using UnityEngine;

/// <summary>
/// 解决NGUI在开启功能的时候gridContent appcontent 没有自适应（应设置为true）的奇葩问题
/// </summary>
public class FunctionGridBugRepair : MonoBehaviour
{
    /// <summary>
    /// Repositions on every enable. It needs a SUIFactoryContainer on the same object.
    /// </summary>
    void OnEnable()
    {
        this.transform.GetComponent<SUIFactoryContainer>().Reposition();   
    }
}
