/*
 * Base for the platform starters, which implement Setup and Start and call StartGame to start
 * SteinGameCore.
 */
using UnityEngine;

public abstract class SGameStarterBase
{
    protected virtual void StartGame(GameStartParam param)
    {
        SLog.Log("Starter", "[" + GetType() + "] StartGame");
        // The param argument is not passed on; Startup receives null.
        SteinGameCore.GetInstance().Startup(null);
    }

    public abstract void Setup();
    public abstract void Start();
}
public class GameStartParam
{
}
