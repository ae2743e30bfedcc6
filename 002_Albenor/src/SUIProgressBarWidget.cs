using UnityEngine;

/// <summary>
/// Wraps a UIProgressBar; the value handler fires on every value change, the drag-complete handler when dragging finishes.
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
        {
            EventDelegate dragDel = new EventDelegate(owner, data.OnPbDrageComplete);
            progressbar.onDragFinished += () => dragDel.Execute();
        }
    }

    /// <summary>
    /// Clears every onChange delegate and the drag-finished handler on the bar.
    /// </summary>
    public override void Release()
    {
        progressbar.onChange.Clear();
        progressbar.onDragFinished = null;
    }

}
