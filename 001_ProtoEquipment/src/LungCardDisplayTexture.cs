/*
 * Drives the material of a UITexture that draws a card picture split into coloured mask regions.
 * Awake caches eight mask colours from the material. RefreshTexture sends the template and
 * background sprite rectangles, the per-region mask values and a cleared selection to the
 * material. SetSelectByColor matches a sampled colour against the cached colours to select a
 * region.
 */
using System.Collections.Generic;
using UnityEngine;

public class LungCardDisplayTexture : MonoBehaviour
{
    public UISprite MaskSprite;
    public UISprite BgSprite;
    public UISprite TemplateSprite;

    public UITexture TextureInfo;

    public List<Color> MaskColors = new List<Color>();

    void Awake()
    {
        TextureInfo = GetComponent<UITexture>();
        TextureInfo.material.shader = Shader.Find(TextureInfo.material.shader.name);
        MaskColors.Clear();
        for (int i = 0; i < 8; i++)
        {
            MaskColors.Add(TextureInfo.material.GetColor("MaskColor" + i));
        }
    }

    public void RefreshTexture(List<int> nMasks)
    {
        // The rect is packed into a Color as (x, y, width, height), each a fraction of the atlas
        // size. y is flipped: with atlas height 1024, sprite y 100 and height 200, y =
        // (1024-100-200)/1024 ≈ 0.707.
        var TemplateRect = new Color(1.0f * TemplateSprite.GetAtlasSprite().x / TemplateSprite.atlas.texture.width, 1.0f *
            (TemplateSprite.atlas.texture.height - TemplateSprite.GetAtlasSprite().y - TemplateSprite.GetAtlasSprite().height) / TemplateSprite.atlas.texture.height, 1.0f *
            TemplateSprite.GetAtlasSprite().width / TemplateSprite.atlas.texture.width, 1.0f * TemplateSprite.GetAtlasSprite().height / TemplateSprite.atlas.texture.height);
        TextureInfo.material.SetColor("_MainTextUV", TemplateRect);

        var BgRect = new Color(1.0f * BgSprite.GetAtlasSprite().x / BgSprite.atlas.texture.width, 1.0f *
            (BgSprite.atlas.texture.height - BgSprite.GetAtlasSprite().y - BgSprite.GetAtlasSprite().height) / BgSprite.atlas.texture.height, 1.0f *
            BgSprite.GetAtlasSprite().width / BgSprite.atlas.texture.width, 1.0f * BgSprite.GetAtlasSprite().height / BgSprite.atlas.texture.height);
        TextureInfo.material.SetColor("_BgTextUV", BgRect);


        // Mask slots beyond nMasks.Count are not set and keep their previous material values.
        for (int i = 0; i < nMasks.Count; i++)
        {
            TextureInfo.material.SetInt("_MaskValue" + i, nMasks[i]);
        }
        // -1 means no region is selected.
        TextureInfo.material.SetInt("_SelectValue", -1);
        // Integer arithmetic keeps the background's aspect ratio: height 300 with a 400×200 sprite
        // gives width 600.
        TextureInfo.width = TextureInfo.height * BgSprite.GetAtlasSprite().width / BgSprite.GetAtlasSprite().height;
    }

    public int SetSelectByColor(Color pColor)
    {
        // Each of r, g and b must be within 0.1, and alpha is ignored. The first match wins; no
        // match gives -1, which clears the selection.
        var nIndex = MaskColors.FindIndex(o => Mathf.Abs(o.r - pColor.r) < 0.1f && Mathf.Abs(o.g - pColor.g) < 0.1f
            && Mathf.Abs(o.b - pColor.b) < 0.1f);
        SetSelect(nIndex);
        return nIndex;
    }

    public void SetSelect(int index)
    {
        TextureInfo.material.SetInt("_SelectValue", index);
        // Toggling enabled and marking the widget dirty make it update after the material property
        // change.
        TextureInfo.enabled = false;
        TextureInfo.enabled = true;
        TextureInfo.SetDirty();
    }
}
