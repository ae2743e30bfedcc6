using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Starts the client once, as stubs/Player does: the first scene's objects (UI root, scene camera, start menu, SDK
/// object, SteinGameEntry) on the engine stand-in, then the player loop until the login menu is open.
/// </summary>
public class ClientStartFixture
{
    public int Frames;

    public ClientStartFixture()
    {
        Environment.SetEnvironmentVariable("UNITY_PLATFORM", "WindowsPlayer");
        PlayerLoopRunner.Reset();
        foreach (string name in new[] { "UI Root", "SceneCamera", "MainMenu" })
        {
            GameObject go = (GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>(name));
            go.name = name;
            // The start menu goes with the first scene; the rest lives on through every scene load.
            if (name != "MainMenu") UnityEngine.Object.DontDestroyOnLoad(go);
        }
        UnityEngine.Object.DontDestroyOnLoad(new GameObject("SDKConnecterRoot").AddComponent<SDKConnecterRoot>().gameObject);
        UnityEngine.Object.DontDestroyOnLoad(new GameObject("SteinGameEntry").AddComponent<SteinGameEntry>().gameObject);
        for (Frames = 0; Frames < 900 && !LoginOpen; Frames++)
            PlayerLoopRunner.Frame();
    }

    public static bool LoginOpen
    {
        get { return SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_LOGIN); }
    }
}

[CollectionDefinition("Client")]
public class ClientCollection : ICollectionFixture<ClientStartFixture>
{
}
