/*
 * Wraps a UIToggle whose onChange calls OnToggleValueChange. That first raises the base
 * InvokeOnValueChange with the new value, then, when the data names a handler, runs it through the
 * executer with that bool as its only argument.
 */
using UnityEngine;

public class SUIToggleWidget : ToggleWidget
{
    public UIToggle toggle;
    public override bool Value
    {
        get
        {
            return toggle.value;
        }
        set
        {
            toggle.value = value;
        }
    }

    protected override void SetupExecuter()
    {
        toggle = data.widget.GetComponent<UIToggle>();
        if (toggle == null)
        {
            UnityEngine.Debug.Log("SUIToggleWidget Init Failed! owner[" + owner.name + "] widget[" + data.widget.name + "]");
            return;
        }

        toggle.onChange.Add(new EventDelegate(this.OnToggleValueChange));

        if (!string.IsNullOrEmpty(data.OnValueChange))
            _executer.SetupMethod(this.data.OnValueChange);
    }

    protected void OnToggleValueChange()
    {
        InvokeOnValueChange(toggle.value);

        if (!string.IsNullOrEmpty(data.OnValueChange))
            _executer.Execute(this.data.OnValueChange, new object[] { toggle.value });
    }

    public override void Release()
    {
        // Clears all onChange delegates, including the one added in SetupExecuter.
        this.toggle.onChange.Clear();
    }
}
