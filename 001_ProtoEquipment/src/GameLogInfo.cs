using UnityEngine;

/// <summary>One logged line kept by GameOutLog.</summary>
public class GameLogInfo
{
    public LogType type;
    public string info;
}
