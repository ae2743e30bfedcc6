using UnityEngine;

/// <summary>
/// Something that effects attach to: its root transform and its bones by name.
/// </summary>
public interface ICreatureBip
{
    Transform GetTransform { get; }

    Transform FindBone(string boneName);
}
