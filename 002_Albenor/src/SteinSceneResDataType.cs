/// <summary>
/// Kind of scene resource an ASceneResData describes (set in the scene data).
/// </summary>
public enum SteinSceneResDataType
{
}
