using UnityEngine;

/// <summary>
/// Sits on a scene's small-map object and tells the map UIs how world positions map onto the map
/// sprite: the world extent and offset the sprite covers (-1 when the scene's size is to be used),
/// the sprite's size, and how far the map may scroll.
/// </summary>
public class ClientSceneMapData : MonoBehaviour
{
    public int mapWidth = -1;
    public int mapHeight = -1;
    public int mapOffsetX;
    public int mapOffsetY;
    public int mapSprWidth;
    public int mapSprHeight;
    public int mapMaxOffsetX;
    public int mapMaxOffsetY;
}
