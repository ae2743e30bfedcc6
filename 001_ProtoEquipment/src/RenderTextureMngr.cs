using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the cameras that draw 3D previews (characters, effects) into textures for the UI, one per
/// preview name. Get makes a preview's camera the first time its name is asked for; each camera
/// stands apart from the others, below the scene, so no preview sees another.
/// </summary>
public class RenderTextureMngr
{
    private const int TEXTURE_SIZE = 512;
    private const float UNIT_SPACING = 100f;
    private static readonly Vector3 ORIGIN = new Vector3(0f, -1000f, 0f);

    private static RenderTextureMngr _instance;

    private GameObject mRoot;
    private Dictionary<string, RenderTextureUnit> mUnits = new Dictionary<string, RenderTextureUnit>();
    private int mCreated;

    private RenderTextureMngr()
    {
    }

    public static RenderTextureMngr Instance()
    {
        if (_instance == null)
            _instance = new RenderTextureMngr();
        return _instance;
    }

    public void Startup()
    {
        if (mRoot != null)
            return;
        mRoot = new GameObject("RenderTextureMngr");
        Object.DontDestroyOnLoad(mRoot);
    }

    /// <summary>
    /// Drops every preview camera with its texture.
    /// </summary>
    public void Terminate()
    {
        foreach (RenderTextureUnit unit in mUnits.Values)
        {
            if (unit.camera != null)
            {
                unit.camera.targetTexture = null;
                Object.Destroy(unit.camera.gameObject);
            }
        }
        mUnits.Clear();
        if (mRoot != null)
        {
            Object.Destroy(mRoot);
            mRoot = null;
        }
    }

    public RenderTextureUnit Get(string name)
    {
        RenderTextureUnit unit;
        if (mUnits.TryGetValue(name, out unit) && unit.camera != null)
            return unit;

        if (mRoot == null)
            Startup();
        GameObject go = new GameObject(name);
        go.transform.parent = mRoot.transform;
        go.transform.position = ORIGIN + Vector3.right * (UNIT_SPACING * mCreated++);
        Camera camera = go.AddComponent<Camera>();
        camera.clearFlags = CameraClearFlags.SolidColor;
        camera.backgroundColor = Color.clear;
        camera.targetTexture = new RenderTexture(TEXTURE_SIZE, TEXTURE_SIZE, 16);
        unit = new RenderTextureUnit(camera);
        mUnits[name] = unit;
        return unit;
    }
}
