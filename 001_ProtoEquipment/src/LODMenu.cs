/*
 * Shows three buttons that set the maximum LOD of four named shaders to 400, 300 or 200, so their
 * detail level can be switched at run time; Awake only records and logs the global LOD limit.
 */
using UnityEngine;

public class LODMenu : MonoBehaviour {
    int globalMaximumLOD = 400;

    void Awake() {
        globalMaximumLOD = Shader.globalMaximumLOD;
        Debug.LogFormat("globalMaximumLOD:{0}", Shader.globalMaximumLOD);
    }

    void OnGUI() {
        var left = 50;
        var top = 50;

        var width = 100;
        var height = 60;

        var index = 0;

        var split_y = 10;

        // Buttons stack at y = 50 + index × 70, placing them at 50, 120 and 190.
        if (GUI.Button(new Rect(left, top + index++ * (height + split_y), width, height), "LOD 400")) {
            // Only these four shaders are limited; Shader.globalMaximumLOD is left unchanged.
            Shader.Find("Rais/Main_Ch_PBR").maximumLOD = 400;
            Shader.Find("Rais/NPC").maximumLOD = 400;
            Shader.Find("Stein/TreeLeafAndGrass").maximumLOD = 400;
            Shader.Find("Stein/TreeLeafAndGrassFade").maximumLOD = 400;
        }

        if (GUI.Button(new Rect(left, top + index++ * (height + split_y), width, height), "LOD 300")) {
            Shader.Find("Rais/Main_Ch_PBR").maximumLOD = 300;
            Shader.Find("Rais/NPC").maximumLOD = 300;
            Shader.Find("Stein/TreeLeafAndGrass").maximumLOD = 300;
            Shader.Find("Stein/TreeLeafAndGrassFade").maximumLOD = 300;
        }

        if (GUI.Button(new Rect(left, top + index++ * (height + split_y), width, height), "LOD 200")) {
            Shader.Find("Rais/Main_Ch_PBR").maximumLOD = 200;
            Shader.Find("Rais/NPC").maximumLOD = 200;
            Shader.Find("Stein/TreeLeafAndGrass").maximumLOD = 200;
            Shader.Find("Stein/TreeLeafAndGrassFade").maximumLOD = 200;
        }
    }
}
