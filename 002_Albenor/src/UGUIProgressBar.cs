/// <summary>
/// Empty UGUI-side base for progress bars, adding nothing to ProgressBarWidget.
/// </summary>
public abstract class UGUIProgressBar : ProgressBarWidget
{
}
