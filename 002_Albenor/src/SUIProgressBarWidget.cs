using UnityEngine;

/// <summary>
/// Wraps a UIProgressBar; both handlers are added to onChange, so both fire on every value change.
/// </summary>
public class SUIProgressBarWidget : ProgressBarWidget
{
    public UIProgressBar progressbar;

    public override float Value
    {
        get
        {
            return progressbar.value;
        }
        set
        {
            progressbar.value = value;
        }
    }

    protected override void SetupExecuter()
    {
        progressbar = data.widget.GetComponent<UIProgressBar>();
        if (progressbar == null)
        {
            UnityEngine.Debug.Log("SUIProgressBarWidget Init Failed! owner[" + owner.name + "] widget[" + data.widget.name + "]");
            return;
        }
        
        if (!string.IsNullOrEmpty(data.OnValueChange))
            progressbar.onChange.Add(new EventDelegate(owner, data.OnValueChange));
        
        if(!string.IsNullOrEmpty(data.OnPbDrageComplete))
            progressbar.onChange.Add(new EventDelegate(owner, data.OnPbDrageComplete));        
    }

    /// <summary>
    /// Clears every onChange delegate on the bar.
    /// </summary>
    public override void Release()
    {
        progressbar.onChange.Clear();
    }

}
