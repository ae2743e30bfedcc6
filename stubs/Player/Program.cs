// Stands in for the Unity player's start: the first scene is not written, so this creates the scene's
// objects (UI root, scene camera, start menu, scene root, SDK object and the entry, SteinGameEntry) on the engine stand-in and runs the player loop.
// Usage: Player [--frames N] [--seconds S]   (stops when the client quits, or after N frames / S seconds)
using System;
using System.Diagnostics;
using UnityEngine;

static class Program
{
    static int Main(string[] args)
    {
        int frames = int.MaxValue;
        double seconds = 0;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--frames") frames = int.Parse(args[i + 1]);
            else if (args[i] == "--seconds") seconds = double.Parse(args[i + 1], System.Globalization.CultureInfo.InvariantCulture);
        }
        if (frames == int.MaxValue && seconds <= 0) seconds = 30;
        // The client picks its starter by platform; the stand-in's platform is a setting (UNITY_PLATFORM).
        if (Environment.GetEnvironmentVariable("UNITY_PLATFORM") == null)
            Environment.SetEnvironmentVariable("UNITY_PLATFORM", "WindowsPlayer");

        // The first scene's objects, each shipped as a view under Assets/Resources: the UI root (UI manager,
        // camera, displayers, UI sound player), the scene camera, the scene's root of the loaded scene views (its
        // nodes for weather, effects, characters and their HUDs, and the UI model lights; SceneViewObject finds it
        // by name) and the start menu.
        foreach (string name in new[] { "UI Root", "SceneCamera", "SceneRoot", "MainMenu" })
        {
            GameObject go = (GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>(name));
            go.name = name;
            // The start menu goes with the first scene; the rest lives on through every scene load.
            if (name != "MainMenu") UnityEngine.Object.DontDestroyOnLoad(go);
        }
        // The scene's SDK object: SDKConnecterRoot attaches the build's SDK adapter to itself in Awake.
        UnityEngine.Object.DontDestroyOnLoad(new GameObject("SDKConnecterRoot").AddComponent<SDKConnecterRoot>().gameObject);
        UnityEngine.Object.DontDestroyOnLoad(new GameObject("SteinGameEntry").AddComponent<SteinGameEntry>().gameObject);
        Stopwatch clock = Stopwatch.StartNew();
        bool watching = false;
        for (int frame = 0; frame < frames && !PlayerLoopRunner.QuitRequested; frame++)
        {
            if (seconds > 0 && clock.Elapsed.TotalSeconds >= seconds) break;
            PlayerLoopRunner.Run(1);
            // The log names each state the client's state machine enters (it is built on the first frame).
            var machine = SteinGameCore.GetInstance().GameMainStateMachine;
            if (!watching && machine != null)
            {
                watching = true;
                Console.WriteLine("[Player] state: " + machine.currentState);
                machine.StateChangeEvent += (entered, left, owner) => Console.WriteLine("[Player] state: " + entered);
            }
        }
        return 0;
    }
}
