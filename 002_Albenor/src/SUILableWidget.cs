/*
 * Wraps a UILabel for text and colour. Setting Text shows the value as given and also keeps it in
 * mTextKey. HandlelanguageChangeEvt looks that key up through GameLangManager to replace the label
 * text with the current language's string.
 */
using UnityEngine;

public class SUILableWidget : LableWidget
{
    public UILabel lable;
    private string mTextKey;
    protected override void SetupExecuter()
    {        
        this.lable = data.widget.GetComponent<UILabel>();
        if (this.lable == null)
        {
            UnityEngine.Debug.LogError("SUILableWidget Init Failed!! owner[" + owner.name + "]widget[" + data.widget.name + "]");
            return;
        }
    }

    private void HandlelanguageChangeEvt(GameLanguage language)
    {
        lable.text = GameLangManager.GetInstance().GetString(mTextKey);
        return;
    }


    public override string Text
    {
        get
        {
            return lable.text;
        }
        set
        {
            mTextKey = value;        
            lable.text = value;
        }
    }

    public override Color Color
    {
        get
        {
            return lable.color;
        }
        set
        {
            lable.color = value;
        }
    }

    public override void Release()
    {
        // Only the key is dropped; the label's text is left as is.
        mTextKey = null;
    }
}
