/*
 * Shows an in-game log viewer that reads the lines held in GameOutLog.mLines. Three buttons choose
 * a filter: errors, warnings or everything. Each button stores the mode in mShowLogType and calls
 * ShowLog, which rebuilds the label from the full line list and scrolls the view. The label and
 * panel come from assembly, so OnStart's first ShowLog needs both of them present.
 */
using UnityEngine;

public class ShowLogUI : ASteinUIBase
{
    /// <summary>
    /// The error value is 0, so it is also the mode a new instance starts in.
    /// </summary>
    private enum showLogType
    {
        error = 0,
        waring = 1,
        all = 2
    }

    private UIPanel mLogPanel;
    private UILabel mLogLabel;
    private GameObject mClose;
    private GameObject mWarning;
    private GameObject mError;
    private GameObject mAll;
    /// <summary>
    /// It is never set before OnStart, so the viewer first opens showing only errors and
    /// exceptions.
    /// </summary>
    private showLogType mShowLogType;

    public override void OnStart(object param = null)
    {
        ShowLog();
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "log":
                mLogLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Panel":
                mLogPanel = widget.widgetGo.GetComponent<UIPanel>();
                break;
            case "Close":
                mClose = widget.widgetGo;
                // Close, Warning, Error and All are wired to named methods, and the references
                // they store are not read anywhere else in this class.
                UIEventListener.Get(widget.widgetGo).onClick = OnCloseClick;
                break;
            case "Warning":
                mWarning = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnWaringClick;
                break;
            case "Error":
                mError = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnErrorClick;
                break;
			case "All":
                mAll = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = OnAllClick;
				break;
        }
    }

    /// <summary>
    /// 关
    /// </summary>
    /// <param name="go"></param>
    private void OnCloseClick(GameObject go)
    {
        SelfClose();
    }

    private void OnWaringClick(GameObject pObj)
    {
        // Pressing the same filter again still rebuilds the text, which picks up any lines logged
        // since the last build.
        this.mShowLogType = showLogType.waring;
        ShowLog();
    }

    private void OnErrorClick(GameObject pObj)
    {
        this.mShowLogType = showLogType.error;
        ShowLog();
    }

    private void OnAllClick(GameObject pObj)
    {
        this.mShowLogType = showLogType.all;
        ShowLog();
    }

    /// <summary>
    /// Rebuilds the whole text from the stored lines of the chosen filter (errors and exceptions,
    /// warnings, or all), each followed by a newline. With no such lines, the label is emptied.
    /// </summary>
    private void ShowLog()
    {
        string str = string.Empty;
        for (int i = 0; i < GameOutLog.mLines.Count; ++i)
        {
            GameLogInfo info = GameOutLog.mLines[i];
            // The error filter keeps both LogType.Error and LogType.Exception.
            if (mShowLogType == showLogType.error && info.type != LogType.Error && info.type != LogType.Exception) continue;
            // The warning filter keeps only LogType.Warning; in the all mode neither check
            // applies, so Log and Assert lines show as well.
            if (mShowLogType == showLogType.waring && info.type != LogType.Warning) continue;
            str += info.info;
            str += "\n";
        }
        mLogLabel.text = str;
        // The scroll position is reset after the label text changes, so the view matches the new
        // content size.
        mLogPanel.GetComponent<UIScrollView>().ResetPosition();
        // A vertical drag amount of 1 moves the view to the far end of its range; passing false
        // means no momentum is applied.
        mLogPanel.GetComponent<UIScrollView>().SetDragAmount(0f, 1f, false);
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnCloseBegin()
    {
        base.OnCloseBegin();
    }

    public override string DefaultLayer
    {
        get
        {
            return "main";
        }
    }

    public override string Displayer
    {
        get
        {
            return "Main";
        }
    }

}
