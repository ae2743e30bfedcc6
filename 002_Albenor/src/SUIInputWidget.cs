/*
 * Binds a UIInput: the submit and change handler names from the data become EventDelegates that
 * call those methods by name on the owner, and empty names add nothing. Text reads and writes the
 * input's value.
 */
using UnityEngine;

public class SUIInputWidget : InputWidget
{
    public UIInput textInput;

    protected override void SetupExecuter()
    {
        textInput = data.widget.GetComponent<UIInput>();
        if (textInput == null)
        {
            UnityEngine.Debug.Log("SUIInputWidget Init Failed! owner[" + owner.name + "] widget[" + data.widget.name + "]");
            return;
        }

        if (!string.IsNullOrEmpty(data.OnInputCommit))
            textInput.onSubmit.Add(new EventDelegate(this.owner, this.data.OnInputCommit));
        
        if (!string.IsNullOrEmpty(data.OnValueChange))
            textInput.onChange.Add(new EventDelegate(this.owner, this.data.OnValueChange));
    }

    public override void Release()
    {
        // Clears both lists wholesale, which also drops delegates added elsewhere.
        textInput.onSubmit.Clear();
        textInput.onChange.Clear();
    }

    public override string Text
    {
        get
        {
            return textInput.value;
        }
        set
        {
            textInput.value = value;
        }
    }
}
