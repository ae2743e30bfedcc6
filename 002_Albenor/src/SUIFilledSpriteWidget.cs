/*
 * Exposes a filled UISprite's fillAmount as Amount. Setup logs an error when the widget has no
 * UISprite or when its sprite is not of Filled type. In the second case the sprite stays assigned,
 * and Amount still writes to it. Release does nothing.
 */
using System;

using UnityEngine;

public class SUIFilledSpriteWidget : FilledSpriteWidget
{
    public UISprite sprite;

    protected override void SetupExecuter()
    {
        this.sprite = data.widget.GetComponent<UISprite>();
        if (this.sprite == null)
        {
            UnityEngine.Debug.LogError("SUIFilledSpriteWidget Init Failed!! owner[" + owner.name + "]widget[" + data.widget.name + "]");
            return;
        }
        if (this.sprite.type != UIBasicSprite.Type.Filled)
        {
            UnityEngine.Debug.LogError("SUIFilledSpriteWidget Init Failed!! UISprite[" + data.widget.name + "] is NOT a filled sprite");
            return;
        }
    }

    public override float Amount
    {
        get
        {
            return sprite.fillAmount;
        }
        set
        {
            this.sprite.fillAmount = value;
        }
    }

    public override void Release()
    {
        
    }
}
