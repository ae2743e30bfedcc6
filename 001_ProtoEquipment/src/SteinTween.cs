/*
 * Factory that builds a camera pattern for a tween type: free view or fixed transform, with any
 * other value yielding SteinTweenNone. The pattern wraps target's transform and then receives ht
 * through the Hashtable ApplyParam overload with instant set to true.
 */
using UnityEngine;
using System.Collections;

public class SteinTween
{
    public static ASteinCamPattenBase GetSteinTween(SteinTweenType type, GameObject target, Hashtable ht)
    {
        ASteinCamPattenBase retPatten = null;
        switch (type)
        {
            case SteinTweenType.FreeCamerView:
                retPatten = new SteinTweenFreedomView(target.transform);
                break;
            case SteinTweenType.FixCamerTransform:
                retPatten = new SteinTweenFixTransform(target.transform);
                break;

            default:
                retPatten = new SteinTweenNone(target.transform);
                break;
        }
        retPatten.ApplyParam(ht, true);
        return retPatten;
    }
}
