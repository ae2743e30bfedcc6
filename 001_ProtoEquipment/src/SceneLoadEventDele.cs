/// <summary>
/// A scene load step with the load's progress from 0 to 1.
/// </summary>
public delegate void SceneLoadEventDele(SceneLoadEventType eventType, float progress);
