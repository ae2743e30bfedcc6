/*
 * Abstract scene component base that only carries a serialized resource data type tag.
 */
using UnityEngine;

public abstract class ASceneResData : MonoBehaviour
{
    public SteinSceneResDataType dataType;
}
