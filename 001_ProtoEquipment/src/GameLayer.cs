/// <summary>
/// Scene layers the map code sets and tests: the two shadow-receiving scene layers, the
/// pathfinding mesh and the dynamic blocks the server places.
/// </summary>
public enum GameLayer
{
    SceneRec10 = 10,
    SceneRec30 = 11,
    Obstacle = 12,
    DynamicBlock = 13,
}
