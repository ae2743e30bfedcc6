/*
 * Clickable widget base: a click raises OnBtnClick, then runs the data's click action through the
 * executer.
 */
using UnityEngine;

public abstract class ButtonWidget : WidgetBase
{
    public event SteinSimpleDele OnBtnClick;

    protected virtual void OnButtonClick()
    {
        if (null != OnBtnClick)
        {
            OnBtnClick();
        }

        _executer.Execute(data.OnBtnClick);
    }
}
