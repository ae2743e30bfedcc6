/*
 * Inspector data pairing target objects with the effect that CustomUIAnimator plays on each.
 */
using UnityEngine;

[System.Serializable]
public class CustomUIAnimatorConfigInfo
{
    public GameObject target;
    public CustomUIAnimatorType AnimatorType;
}

public class CustomUIAnimatorConfig : MonoBehaviour
{
    public CustomUIAnimatorConfigInfo[] configs;
}
