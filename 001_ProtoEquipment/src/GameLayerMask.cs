/// <summary>
/// Unity layer numbers that the characters, organs and FX are put on (callers cast to int).
/// Terrain is the ground layer 11 that SceneArea, TransPointMgr and RoleCharacter cast down onto;
/// RoleLayer is 14, the layer of the player's own role and baby. The other layers are Unity's
/// Default layer 0.
/// </summary>
public enum GameLayerMask
{
    Terrain = 11,
    RoleLayer = 14,
    NpcLayer = 0,
    MonsterLayer = 0,
    Steins = 0,
    CameraFovObj = 0,
}
