// Stands in for NGUI's UIAtlas: a material whose texture holds named sprites.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
    public Material spriteMaterial;
    public List<UISpriteData> spriteList = new List<UISpriteData>();
    public float pixelSize = 1f;
    public UIAtlas replacement;

    public Texture texture { get { return replacement != null ? replacement.texture : (spriteMaterial != null ? spriteMaterial.mainTexture : null); } }

    public UISpriteData GetSprite(string name)
    {
        if (replacement != null) return replacement.GetSprite(name);
        if (string.IsNullOrEmpty(name)) return null;
        foreach (var s in spriteList) if (s != null && s.name == name) return s;
        return null;
    }

    public List<string> GetListOfSprites()
    {
        var list = new List<string>();
        foreach (var s in (replacement != null ? replacement.spriteList : spriteList)) if (s != null) list.Add(s.name);
        return list;
    }
}
