/*
 * An FXBase whose view can be moved: SetPosition forwards to a SustainedEffectViewObject view and
 * does nothing for any other view or a missing one.
 */
using UnityEngine;

public class MaintenanceFX : FXBase
{
    public void SetPosition(Vector3 pos)
    {
        if(ViewObject!=null && ViewObject is SustainedEffectViewObject)
        {
            (ViewObject as SustainedEffectViewObject).SetPostion(pos);
        }
    }
}
