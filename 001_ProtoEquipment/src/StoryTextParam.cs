/*
 * Bundles text, a 2D position and an animation duration; the constructor only copies the three
 * values.
 */
using UnityEngine;

public class StoryTextParam
{
    public string content;
    public Vector2 pos;
    public float animTime;

    public StoryTextParam(string content, Vector2 pos, float animTime)
    {
        this.content = content;
        this.pos = pos;
        this.animTime = animTime;
    }
}
