// Stands in for NGUI's UIFont: a bitmap font, or a reference to a dynamic one, with its default size.
using UnityEngine;

public class UIFont : MonoBehaviour
{
    public Material material;
    public Font dynamicFont;
    public FontStyle dynamicFontStyle = FontStyle.Normal;
    public int defaultSize = 16;
    public UIAtlas atlas;
    public UIFont replacement;

    public bool isDynamic { get { return dynamicFont != null; } }
    public Texture texture { get { return material != null ? material.mainTexture : null; } }
}
