// Stand-in for the Unity engine (UnityEngine.SceneManagement): no scene files; loading a scene keeps DontDestroyOnLoad objects and destroys the rest.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        internal int m_handle;
        internal string m_name;
        internal int m_index;

        public string name { get { return m_name ?? ""; } }
        public string path { get { return "Assets/" + name + ".unity"; } }
        public int buildIndex { get { return m_index; } }
        public int handle { get { return m_handle; } }
        public bool isLoaded { get { return m_handle != 0; } }
        public bool IsValid() { return m_handle != 0; }
        public int rootCount { get { return GetRootGameObjects().Length; } }
        /// <summary>
        /// Every live root object counts, including DontDestroyOnLoad ones, while Unity returns
        /// only the roots that belong to this scene.
        /// </summary>
        public GameObject[] GetRootGameObjects()
        {
            return GameObject.s_live.FindAll(g => !g.m_building && ReferenceEquals(g.transform.parent, null)).ToArray();
        }
        public static bool operator ==(Scene a, Scene b) { return a.m_handle == b.m_handle; }
        public static bool operator !=(Scene a, Scene b) { return a.m_handle != b.m_handle; }
        public override bool Equals(object other) { return other is Scene s && s == this; }
        public override int GetHashCode() { return m_handle; }
    }

    public static class SceneManager
    {
        static Scene s_active = new Scene { m_handle = 1, m_name = "", m_index = 0 };
        static int s_nextHandle = 2;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene> sceneUnloaded;
        public static event Action<Scene, Scene> activeSceneChanged;

        /// <summary>
        /// Always 1, even after additive loads, while Unity counts each loaded scene.
        /// </summary>
        public static int sceneCount { get { return 1; } }
        public static int sceneCountInBuildSettings { get { return 1; } }
        public static Scene GetActiveScene() { return s_active; }
        public static bool SetActiveScene(Scene scene) { s_active = scene; return true; }
        public static Scene GetSceneAt(int index) { return s_active; }
        public static Scene GetSceneByName(string name) { return s_active.name == name ? s_active : new Scene(); }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex, LoadSceneMode.Single); }
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { Load("Scene" + sceneBuildIndex, sceneBuildIndex, mode); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Load(sceneName, -1, mode); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) { return LoadLater("Scene" + sceneBuildIndex, sceneBuildIndex, mode); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return LoadLater(sceneName, -1, mode); }
        public static AsyncOperation UnloadSceneAsync(string sceneName) { return AsyncOperation.Completed(null); }
        /// <summary>
        /// Unloads nothing and returns a finished operation.
        /// </summary>
        public static AsyncOperation UnloadSceneAsync(Scene scene) { return AsyncOperation.Completed(null); }
        public static bool UnloadScene(string sceneName) { return true; }

        static AsyncOperation LoadLater(string name, int index, LoadSceneMode mode)
        {
            var op = new AsyncOperation();
            op.Pending = () =>
            {
                if (!op.allowSceneActivation) { op.m_progress = 0.9f; return false; }
                Load(name, index, mode);
                return true;
            };
            return op;
        }

        static void Load(string name, int index, LoadSceneMode mode)
        {
            Scene old = s_active;
            // The load happens during the call, unlike Unity, where LoadScene completes in the
            // next frame.
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject go in GameObject.s_live.ToArray())
                    if (!go.m_destroyed && !go.m_building && ReferenceEquals(go.transform.parent, null) && !go.m_dontDestroy)
                        PlayerLoopRunner.DestroyNow(go);
                sceneUnloaded?.Invoke(old);
            }
            // Additive mode also replaces the one scene here, unlike Unity, which keeps the old
            // scene loaded and does not change the active scene.
            s_active = new Scene { m_handle = s_nextHandle++, m_name = name, m_index = index };
            Time.LevelLoadTime = Time.time;
            sceneLoaded?.Invoke(s_active, mode);
            PlayerLoopRunner.Broadcast("OnLevelWasLoaded", index);
            if (mode == LoadSceneMode.Single) activeSceneChanged?.Invoke(old, s_active);
        }
    }
}
