/// <summary>
/// How an effect is attached to its bone: not at all, following it, in its local space, or facing the camera.
/// </summary>
public enum FXMountType
{
    NO_MOUNT,
    MOUNT,
    MOUNT_LOCAL,
    MOUNT_FACE_CAMERA,
}
