/// <summary>
/// Shape of the collider SteinGameObjectData describes.
/// </summary>
public enum ColliderType
{
    Box,
    Capsule,
}
