using UnityEngine;

/// <summary>
/// A scene's basic look as authored with it: its lightmaps and fog colour, which a map's light
/// settings may override.
/// </summary>
public class SteinBasicSceneResData : ASceneResData
{
    [System.Serializable]
    public class SceneLightmap
    {
        public string farLightmapId;
    }

    public SceneLightmap[] lightmaps = new SceneLightmap[0];
    public Color fogColor = Color.gray;
}
