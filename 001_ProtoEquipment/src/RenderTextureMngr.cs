using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the units that draw 3D previews (characters, effects) into textures for the UI, by name.
/// UIRenderTextureMngr adds and removes them; Get hands a unit's camera and texture to the UI that
/// shows it, and makes a plain unit the first time an unknown name is asked for.
/// </summary>
public class RenderTextureMngr
{
    private static RenderTextureMngr _instance;

    private GameObject mRoot;
    private Dictionary<string, RenderTextureUnit> mUnits = new Dictionary<string, RenderTextureUnit>();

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
    /// Drops every unit with its stage and texture.
    /// </summary>
    public void Terminate()
    {
        foreach (RenderTextureUnit unit in mUnits.Values)
            unit.Destroy();
        mUnits.Clear();
        if (mRoot != null)
        {
            Object.Destroy(mRoot);
            mRoot = null;
        }
    }

    public void Add(RenderTextureUnit unit)
    {
        mUnits[unit.Name] = unit;
    }

    public void Remove(RenderTextureUnit unit)
    {
        mUnits.Remove(unit.Name);
    }

    public RenderTextureUnit Get(string name)
    {
        RenderTextureUnit unit;
        if (mUnits.TryGetValue(name, out unit) && unit.camera != null)
            return unit;
        unit = new RenderTextureUnit();
        mUnits[name] = unit;
        return unit;
    }
}
