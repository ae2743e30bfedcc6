/*
 * Captures a GameObject's static flag, tag, layer, local transform, renderer shadow and lightmap
 * settings and collider shape into serializable objects. Each part can be written back onto a
 * component. GetGameObjectData is the entry point and calls each part class's static capture
 * method. Every part derives from SteinComponentDataBase, whose ApplyTo casts the target to the
 * expected component type and returns unchanged when the cast fails. Callers must therefore pair
 * each data object with a matching component.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds fields for both box and capsule shapes; type tells which fields are meaningful, and the
/// rest keep their defaults.
/// </summary>
[System.Serializable]
public class SteinColliderData : SteinComponentDataBase
{
    public ColliderType type;
    public Vector3 center = Vector3.zero;
    public Vector3 size = new Vector3(1,1,1);
    public float radius;
    public float height;
    /// <summary>
    /// Capsule axis in CapsuleCollider.direction terms: 0, 1 or 2 for X, Y or Z.
    /// </summary>
    public int direction;
    public bool isTrigger;

    /// <summary>
    /// Returns null for a null collider and for any collider other than a box or capsule, such as a
    /// sphere or mesh collider.
    /// </summary>
    public static SteinColliderData GetColliderData(Collider collider)
    {
        if (collider == null)
        {
            return null;
        }

        SteinColliderData data = new SteinColliderData();
        BoxCollider boxCollider = collider as BoxCollider;
        if(boxCollider != null)
        {
            data.type = ColliderType.Box;
            data.isTrigger = boxCollider.isTrigger;
            data.center = boxCollider.center;
            data.size = boxCollider.size;
            
            return data;
        }

        CapsuleCollider capsuleCollider = collider as CapsuleCollider;
        if (capsuleCollider != null)
        {
            data.type = ColliderType.Capsule;
            data.isTrigger = capsuleCollider.isTrigger;
            data.center = capsuleCollider.center;
            data.radius = capsuleCollider.radius;
            data.height = capsuleCollider.height;
            data.direction = capsuleCollider.direction;
            return data;
        }

        return null;
    }

    /// <summary>
    /// Writes only when the component kind matches the stored type; box data applied to a capsule
    /// collider, or the reverse, changes nothing.
    /// </summary>
    public override void ApplyTo(UnityEngine.Component targetComponent)
    {
        if (targetComponent == null)
            return;

        BoxCollider boxCollider = targetComponent as BoxCollider;
        if (boxCollider != null)
        {
            if (this.type == ColliderType.Box)
            {
                boxCollider.isTrigger = this.isTrigger;
                boxCollider.center = this.center;
                boxCollider.size = this.size;

            }
            return;
        }

        CapsuleCollider capsuleCollider = targetComponent as CapsuleCollider;
        if (capsuleCollider != null)
        {
            if (this.type == ColliderType.Capsule)
            {
                capsuleCollider.isTrigger = this.isTrigger;
                capsuleCollider.center = this.center;
                capsuleCollider.radius = this.radius;
                capsuleCollider.height = this.height;
                capsuleCollider.direction = this.direction;
            }

            return;
        }
    }
};

/// <summary>
/// Common base for captured component state; each ApplyTo restores its values onto a live component
/// of its own kind.
/// </summary>
public abstract class SteinComponentDataBase
{
    public abstract void ApplyTo(Component targetComponent);
};

[System.Serializable]
public class SteinGameObjectData
{
    public bool isStatic;
    public string tag;
    public int layer;

    public SteinTransformData transform;
    public List<SteinRendererData> renderer;
    public SteinColliderData collider;

    /// <summary>
    /// A null original still yields a non-null object, with default flags and null transform,
    /// renderer and collider parts.
    /// </summary>
    public static SteinGameObjectData GetGameObjectData(GameObject original)
    {
        SteinGameObjectData data = new SteinGameObjectData();
        if (original != null)
        {
            data.isStatic = original.isStatic;
            data.tag = original.tag;
            data.layer = original.layer;
            data.transform = SteinTransformData.GetTransformData(original.transform);
            // Takes renderers from the object and its descendants, skipping inactive ones by
            // default, so the list can hold several entries in the order Unity returns them.
            data.renderer = SteinRendererData.GetRendererData(original.GetComponentsInChildren<Renderer>());
            // Only the first Collider on the root object is captured; colliders on children are
            // not.
            data.collider = SteinColliderData.GetColliderData(original.GetComponent<Collider>());
        }
        return data;
    }
};

[System.Serializable]
public class SteinRendererData : SteinComponentDataBase
{
    public bool castShadows;
    public bool receiveShadows;
    public int lightmapIndex;
    /// <summary>
    /// Filled from Renderer.lightmapScaleOffset: x and y scale the lightmap UVs, and z and w offset
    /// them.
    /// </summary>
    public Vector4 lightmapTilingOffset;

    /// <summary>
    /// A null array gives null and an empty array an empty list; each renderer becomes one entry at
    /// the same index.
    /// </summary>
    public static List<SteinRendererData> GetRendererData(Renderer[] originalRenderer)
    {
        if (originalRenderer == null) {
            return null;
        }

        List<SteinRendererData> datas = new List<SteinRendererData>();

        foreach (var renderer in originalRenderer) {
            SteinRendererData data = new SteinRendererData();
            datas.Add(data);
            data.castShadows = renderer.castShadows;
            data.receiveShadows = renderer.receiveShadows;
            data.lightmapIndex = renderer.lightmapIndex;
            data.lightmapTilingOffset = renderer.lightmapScaleOffset;
        }

        return datas;
    }

    /// <summary>
    /// Non-renderer targets are ignored; the lightmap index and scale-offset are restored together,
    /// so the renderer samples the same lightmap region as before.
    /// </summary>
    public override void ApplyTo(Component targetComponent)
    {
        Renderer renderer = targetComponent as Renderer;
        if (renderer == null)
            return;

        renderer.castShadows = this.castShadows;
        renderer.receiveShadows = this.receiveShadows;
        renderer.lightmapIndex = this.lightmapIndex;
        renderer.lightmapScaleOffset = this.lightmapTilingOffset;
    }
};

[System.Serializable]
public class SteinTransformData : SteinComponentDataBase{
	public Vector3 localPosition;
    public Quaternion localRotation;
    public Vector3 localScale;

    /// <summary>
    /// Euler view of localRotation; the setter changes the field in place, which works because
    /// localRotation is a field, not a property.
    /// </summary>
    public Vector3 localEulaRotation { get { return this.localRotation.eulerAngles; } set { this.localRotation.eulerAngles = value; } }

    /// <summary>
    /// Null gives null; the values are local, so applying them under a different parent puts the
    /// object elsewhere in world space.
    /// </summary>
    public static SteinTransformData GetTransformData(Transform originalTransform)
    {
        if (originalTransform == null)
            return null;

        return new SteinTransformData()
        {
            localPosition = originalTransform.localPosition,
            localRotation = originalTransform.localRotation,
            localScale = originalTransform.localScale
        };
    }

    public override void ApplyTo(Component targetComponent)
    {
        Transform transform = targetComponent as Transform;
        if(transform == null)
        {
            return;
        }

        transform.localPosition = this.localPosition;
        transform.localRotation = this.localRotation;
        transform.localScale = this.localScale;
    }
}
