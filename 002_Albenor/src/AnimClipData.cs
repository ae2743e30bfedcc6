using UnityEngine;

/// <summary>
/// One clip of a LagecyCreatureAnimData: the logic id (AnimEnum) it plays for, and the clip.
/// </summary>
[System.Serializable]
public class AnimClipData
{
    public int animLogicType;
    public AnimationClip animClip;
}
