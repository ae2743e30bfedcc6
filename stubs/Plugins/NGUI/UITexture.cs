// Stands in for NGUI's UITexture: a widget drawn from one texture.
using UnityEngine;

public class UITexture : UIBasicSprite
{
    [SerializeField] Texture mTexture;
    [SerializeField] Rect mRect = new Rect(0f, 0f, 1f, 1f);

    public override Texture mainTexture
    {
        get { return mTexture != null ? mTexture : (mMat != null ? mMat.mainTexture : null); }
        set { if (mTexture != value) { mTexture = value; MarkAsChanged(); } }
    }

    /// <summary>
    /// Setting uvRect here only stores it; NGUI's UITexture also marks the widget as changed.
    /// </summary>
    public Rect uvRect { get { return mRect; } set { mRect = value; } }

    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        Texture tex = mainTexture;
        if (tex == null || (mType != Type.Simple && mType != Type.Filled)) return;
        width = Mathf.RoundToInt(tex.width * mRect.width);
        height = Mathf.RoundToInt(tex.height * mRect.height);
    }
}
