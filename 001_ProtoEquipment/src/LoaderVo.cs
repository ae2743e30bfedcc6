/*
 * Result of a picture load: the texture, a string, and a pass flag.
 */
using UnityEngine;

public class LoaderVo
{

    public Texture2D texture;

    public string text;

    public bool pass;

    public LoaderVo(Texture2D tex, string text, bool pass)
    {
        this.texture = tex;
        this.text = text;
        this.pass = pass;
    }
}
