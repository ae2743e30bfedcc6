/*
 * Loads one of three scenes from asset bundles on a button press and shows its progress. Load
 * fetches the scene's bundle plus an optional companion named with a trailing '1', loads the
 * scene, adds the companion scene additively, then reassigns shaders in the editor. The object
 * survives scene loads, keeping the GUI and shared progress alive.
 */
using Albenor.Commons.Bundles;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Launcher: MonoBehaviour {

    IResources resources;

    Rect progressBar = new Rect(50, 20, 300, 20);

    float progress;

    void Awake() {
        DontDestroyOnLoad(gameObject);
        SteinResourceManager.GetInstance().Startup();
    }

    IEnumerator Load(string sceneName) {
        progress = 0;

        resources = BundleResources.GetResources();

        var bundleNames = new List<string>();
        bundleNames.Add(sceneName);

        // When the manifest has the companion, its bundle is loaded with the main one and its
        // scene added after the main scene.
        var desc1 = resources.BundleManifest.Get(sceneName + "1");
        if (desc1 != null) {
            bundleNames.Add(desc1.Name);
        }

        var bundleResult = resources.LoadAssetBundle(bundleNames.ToArray());
        yield return bundleResult;

        var result = resources.LoadLevelAsync(sceneName);
        while (!result.IsDone) {
            // Updated every frame until the operation reports done.
            progress = result.Progress;
            Debug.LogFormat("Loads Scene.Progress:{0}% Time:{1} ", result.Progress * 100, Time.time);
            yield return null;
        }

        if (desc1 != null) {
            result = resources.LoadLevelAdditiveAsync(desc1.Name);
            yield return result;
        }
        ReplaceShader();

        // result holds the additive load's outcome when a companion exists, otherwise the main
        // load's.
        if (!string.IsNullOrEmpty(result.Error)) {
            Debug.LogFormat("Loads Scene Error:{0}", result.Error);
        } else {
            Debug.LogFormat("Loads Scene OK");
        }
    }

    void OnGUI() {
        var left = 50;
        var top = 50;

        var width = 100;
        var height = 60;

        var index = 0;

        var split_y = 10;

        if (GUI.Button(new Rect(left, top + index++ * (height + split_y), width, height), "Load 8888")) {
           StartCoroutine(Load("scenes/8888"));
        }

        if (GUI.Button(new Rect(left, top + index++ * (height + split_y), width, height), "Load 8884")) {
            StartCoroutine(Load("scenes/8884"));
        }

        if (GUI.Button(new Rect(left, top + index++ * (height + split_y), width, height), "Load 8885")) {
            StartCoroutine(Load("scenes/8885"));
        }

        // Value is pinned at the left end of a 1-to-0 range and progress is the thumb size, so the
        // thumb grows from the left like a fill bar.
        GUI.HorizontalScrollbar(progressBar, 1, progress, 1, 0, GUI.skin.GetStyle("horizontalscrollbar"));
    }

    void ReplaceShader() {
        if (Application.isEditor) {
            var stManager = GameObject.FindObjectsOfType<SteinSceneData>();
            foreach (var st in stManager) {
                foreach (var render in st.gameObject.GetComponentsInChildren<Renderer>(true)) {
                    foreach (var m in render.sharedMaterials) {
                        if (m != null && m.shader != null) {
                            // Each material gets whatever Shader.Find returns for its shader's
                            // name; this runs only in the editor.
                            m.shader = Shader.Find(m.shader.name);
                        }
                    }
                }
            }
        }
    }
}
