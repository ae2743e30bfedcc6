/*
 * Wires a UIButton so clicks reach OnButtonClick, after registering the data's OnBtnClick name
 * with the executer.
 */
using System;

using UnityEngine;

public class SUIButtonWidget : ButtonWidget
{
    public UIButton button;
    static EventDelegate s_Del = new EventDelegate();
    protected override void SetupExecuter()
    {
        _executer.SetupMethod(this.data.OnBtnClick);
        button = data.widget.GetComponent<UIButton>();
        if (button == null)
        {
            UnityEngine.Debug.LogError("SUIButton Init Failed !! owner[" + owner.name + "] widget[" + data.widget.name + "]");
        }
        else
        {
            // fixed button's onclick add multiple same called.
            // dirty method to fix this bug.
            for (int i = 0; i < button.onClick.Count; i++)
            {
                // Invalid delegates are removed first; the i-- re-checks the slot that RemoveAt
                // shifted down.
                if (!button.onClick[i].isValid)
                {
                    button.onClick.RemoveAt(i);
                    i--;
                }
            }

            // The click handler is added only to an empty list, so setting up the same button
            // again logs a warning instead of stacking a second call.
            if (button.onClick.Count <= 0)
            {
                button.onClick.Add(new EventDelegate(this.OnButtonClick));                
            }
            else
            {
                UnityEngine.Debug.LogWarning("SUIButtonWidget try add second event [" + owner.name + "][" + this.data.OnBtnClick + "]");
            }
        }
    }

    public override void Release()
    {
        _executer = null;
        if (button != null)
        {
            // Clears every onClick delegate on the button, including any not added by this class.
            button.onClick.Clear();            
        }
    }
}
