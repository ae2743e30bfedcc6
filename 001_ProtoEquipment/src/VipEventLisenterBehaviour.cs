/*
 * Button behaviour whose NGUI OnClick calls VipModule.OpenVipMain.
 */
using UnityEngine;

/// <summary>
/// Vip打开按钮回调
/// </summary>
public class VipEventLisenterBehaviour : MonoBehaviour 
{
     private void OnClick()
     {
             VipModule.OpenVipMain();
     }
}
