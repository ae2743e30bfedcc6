/*
 * Plain data for one sprite toast: type, text, extra text and duration.
 */
using UnityEngine;

public class ToastSpriteData
{
    public int mType;
    public string mContent;
    public string mExtra;
    public float mDuration;

    public ToastSpriteData()
    {
    }

}
