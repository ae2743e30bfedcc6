/*
 * Wraps a UISprite found on the widget's object, passing SpriteName and Color straight through to
 * it. Setup only looks the sprite up and logs an error when none exists; Release does nothing.
 */
using UnityEngine;

public class SUISpriteWidget : SpriteWidget
{
    public UISprite sprite;

    public override string SpriteName
    {
        get
        {
            return sprite.spriteName;
        }
        set
        {
            sprite.spriteName = value;
        }
    }

    public override Color Color
    {
        get
        {
            return sprite.color;
        }
        set
        {
            sprite.color = value;
        }
    }

    protected override void SetupExecuter()
    {
        this.sprite = data.widget.GetComponent<UISprite>();
        if (this.sprite == null)
        {
            UnityEngine.Debug.LogError("SUILableWidget Init Failed!! owner[" + owner.name + "]widget[" + data.widget.name + "]");
            return;
        }
    }    

    public override void Release()
    {

    }
}
