/*
 * Each LateUpdate copies the target's rotation onto this object, so it faces the same way as the
 * target.
 */
using UnityEngine;

public class SimpleBillboard : MonoBehaviour
{
    private void Start()
    {
        this.tf = base.transform;
    }

    private void LateUpdate()
    {
        this.tf.rotation = this.target.rotation;
    }

    public Transform target;
    private Transform tf;
}
