/// <summary>
/// Book type of the shape book panel (ShapeUI.RefreshBookPanel): 1 lists wings, 2 mounts.
/// </summary>
public enum ShapeType
{
    ST_WING = 1,
    ST_MOUNT = 2,
}
