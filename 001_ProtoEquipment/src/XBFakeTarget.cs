/*
 * Stands in as a creature target; FindBone ignores the name and always returns this object's own
 * transform.
 */
using UnityEngine;

public class XBFakeTarget : MonoBehaviour, ICreatureBip
{
    public Transform GetTransform
    {
        get
        {
            return this.transform;
        }
    }

    public Transform FindBone(string boneName)
    {
        return this.gameObject.transform;
    }
}
