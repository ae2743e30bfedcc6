// Stands in for NGUI's UISprite: a widget drawn from a named sprite of an atlas.
using UnityEngine;

public class UISprite : UIBasicSprite
{
    [SerializeField] UIAtlas mAtlas;
    [SerializeField] string mSpriteName;
    bool mGray;

    public UIAtlas atlas { get { return mAtlas; } set { if (mAtlas != value) { mAtlas = value; MarkAsChanged(); } } }

    public string spriteName { get { return mSpriteName; } set { if (mSpriteName != value) { mSpriteName = value; MarkAsChanged(); } } }

    public bool isValid { get { return GetAtlasSprite() != null; } }

    /// <summary>True while GraySprite has drawn it in grey.</summary>
    public bool isGray { get { return mGray; } }

    public override Material material { get { return mAtlas != null ? mAtlas.spriteMaterial : base.material; } set { base.material = value; } }

    public override Texture mainTexture { get { return mAtlas != null ? mAtlas.texture : null; } set { } }

    public override Vector4 border
    {
        get
        {
            var sp = GetAtlasSprite();
            return sp == null ? Vector4.zero : new Vector4(sp.borderLeft, sp.borderBottom, sp.borderRight, sp.borderTop);
        }
        set { }
    }

    public UISpriteData GetAtlasSprite() { return mAtlas != null ? mAtlas.GetSprite(mSpriteName) : null; }

    /// <summary>Draws the sprite in grey (true) or in its own colours (false).</summary>
    public void GraySprite(bool gray)
    {
        if (mGray == gray) return;
        mGray = gray;
        MarkAsChanged();
    }

    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        var sp = GetAtlasSprite();
        if (sp == null || (mType != Type.Simple && mType != Type.Filled)) return;
        float px = mAtlas != null ? mAtlas.pixelSize : 1f;
        int w = Mathf.RoundToInt(px * (sp.width + sp.paddingLeft + sp.paddingRight));
        int h = Mathf.RoundToInt(px * (sp.height + sp.paddingTop + sp.paddingBottom));
        if ((w & 1) == 1) ++w;
        if ((h & 1) == 1) ++h;
        width = w;
        height = h;
    }
}
