/// <summary>
/// Kind of object a SteinLODItemData belongs to (set in the scene data).
/// </summary>
public enum LODObjectType
{
}
