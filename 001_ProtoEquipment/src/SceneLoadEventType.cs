/// <summary>
/// Steps of a scene load that SceneViewObject and SteinSceneManager report: the load began, the
/// main scene is in, and everything the scene needs is loaded.
/// </summary>
public enum SceneLoadEventType
{
    LoadBegin,
    MainLoadComplete,
    LoadComplete,
}
