using System;
using System.IO;
using Albenor.Commons.Bundles;
using UnityEngine;
using Xunit;

/// <summary>
/// Starts the client once, as stubs/Player does: the first scene's objects (UI root, scene camera, start menu, scene root, SDK
/// object, SteinGameEntry) on the engine stand-in, then the player loop until the client is in MAIN_MENU with its login
/// menu (the main menu module's UI_MAIN, whose opening FIRSTLOAD waits for) open.
/// </summary>
public class ClientStartFixture
{
    public int Frames;
    // What the start reached, read when the loop stopped (later tests move the client on).
    public AClientMainStateBase StateReached;
    public bool LoginMenuOpened;

    public ClientStartFixture()
    {
        Environment.SetEnvironmentVariable("UNITY_PLATFORM", "WindowsPlayer");
        PlayerLoopRunner.Reset();
        foreach (string name in new[] { "UI Root", "SceneCamera", "SceneRoot", "MainMenu" })
        {
            GameObject go = (GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>(name));
            go.name = name;
            // The start menu goes with the first scene; the rest lives on through every scene load.
            if (name != "MainMenu") UnityEngine.Object.DontDestroyOnLoad(go);
        }
        UnityEngine.Object.DontDestroyOnLoad(new GameObject("SDKConnecterRoot").AddComponent<SDKConnecterRoot>().gameObject);
        UnityEngine.Object.DontDestroyOnLoad(new GameObject("SteinGameEntry").AddComponent<SteinGameEntry>().gameObject);
        for (Frames = 0; Frames < 900 && !(LoginOpen && SteinGameCore.GetInstance().CurState is SClientStateMainMenu); Frames++)
            PlayerLoopRunner.Frame();
        StateReached = SteinGameCore.GetInstance().CurState;
        LoginMenuOpened = LoginOpen;
    }

    public static bool LoginOpen
    {
        get { return SteinModuleManager.GetInstance().IsOpen(XBModuleDefine.DefineMainMenu.MODULE_ID, XBModuleDefine.DefineMainMenu.UI_MAIN); }
    }
}

[CollectionDefinition("Client")]
public class ClientCollection : ICollectionFixture<ClientStartFixture>
{
}

[Collection("Client")]
public class StartTests
{
    readonly ClientStartFixture client;

    public StartTests(ClientStartFixture client)
    {
        this.client = client;
    }

    [Fact]
    public void ClientStartsFromItsEntryToTheLoginMenu()
    {
        Assert.True(client.LoginMenuOpened, "login menu not open in MAIN_MENU after " + client.Frames + " frames");
        Assert.Same(SClientStateMainMenu.GetInstance(), client.StateReached);
    }

    // The update check: a bundle of the manifest that neither the read-only nor the persistent
    // bundle folder holds fails it, named in the error (no update server fetches it).
    [Fact]
    public void UpdateCheckFailsNamingTheBundleThatNeitherFolderHolds()
    {
        string shipped = BundleFileUtil.GetReadOnlyDirectory();
        string root = Path.Combine(Path.GetTempPath(), "update-" + Guid.NewGuid().ToString("N"));
        string stored = Path.Combine(root, BundleFileUtil.BUNDLE_FOLDER);
        Directory.CreateDirectory(stored);
        string mainMenu = BundleResources.GetResources().BundleManifest.Get("ui/mainmenu").UniqueFullName;
        foreach (string path in Directory.GetFileSystemEntries(shipped))
            if (Path.GetFileName(path) != mainMenu)
                File.Create(Path.Combine(stored, Path.GetFileName(path))).Dispose();
        string streaming = Environment.GetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH");
        string persistent = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
        try
        {
            // The read-only folder holds no bundles, the persistent one all but the main menu's.
            Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH", stored);
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", root);
            DownloadAsyncResult<bool> check = UpdaterManager.GetInstance().CheckAndBackgroundUpdate(true);
            Assert.True(check.IsDone);
            Assert.False(check.Result);
            Assert.EndsWith(": ui/mainmenu", check.Error);
        }
        finally
        {
            Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH", streaming);
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", persistent);
            Directory.Delete(root, true);
        }
        Assert.True(UpdaterManager.GetInstance().CheckAndBackgroundUpdate(true).Result);
    }
}
