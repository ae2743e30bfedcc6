/*
 * Shows its children only while the target is between 1.5 and 35 units away, unless alwaysShow is
 * set. While shown, it copies the target's rotation and scales with distance. The first child's
 * active flag stands for all children when deciding whether to toggle them.
 */
using UnityEngine;

public class SimpleCameraClipBillboard : SimpleBillboard
{
    public UnityEngine.Transform target;
    public bool alwaysShow;
    private UnityEngine.Transform tf;
    private UnityEngine.Transform child;


    private int childCount;

    void Start()
    {
        this.tf = base.transform;
        if (this.tf.childCount > 0)
            this.child = this.tf.GetChild(0);
        this.childCount = 0;
    }

    private void LateUpdate()
    {
        if (this.child == null && tf.childCount > 0)
            this.child = this.tf.GetChild(0);

        // childCount starts at 0, so the first frame with children also takes this path. A rise in
        // the count turns the object off and on again, which re-runs enable callbacks, while a
        // fall only updates the count.
        if (childCount != tf.childCount)
        {
            if (childCount < tf.childCount)
            {
                gameObject.SetActive(false);
                gameObject.SetActive(true);
            }
            childCount = tf.childCount;
        }

        if (this.child != null && this.target != null)
        {
            float d = Vector3.Magnitude(target.transform.position - tf.position);
            if (!alwaysShow && (d < 1.5 || d > 35))
            {
                if (this.child.gameObject.activeSelf == true)
                {
                    for (int i = 0; i < tf.childCount; i++)
                    {
                        tf.GetChild(i).gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                if (this.child.gameObject.activeSelf == false)
                {
                    for (int i = 0; i < tf.childCount; i++)
                    {
                        tf.GetChild(i).gameObject.SetActive(true);
                    }
                }

                this.tf.rotation = this.target.rotation;

                // Lerp clamps d / 15 to the range 0–1. At d = 3 the scale is 0.005 + 0.01 × 0.2 =
                // 0.007, and from 15 units on it stays 0.015.
                this.tf.localScale = Vector3.one * Mathf.Lerp(0.005f, 0.015f, d / 15);
            }
        }


    }
}
