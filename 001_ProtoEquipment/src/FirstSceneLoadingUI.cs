/*
 * Mirrors the scene manager's loading progress onto a progress bar while this UI is open. The bar
 * is captured during widget assembly. OnOpenComplete starts copying the progress every frame in
 * Update, and OnStop stops it.
 */
using UnityEngine;

/// <summary>
/// 第一个.权首播放场景的登录界面
/// </summary>
public class FirstSceneLoadingUI : ASteinUIBase {	
    ProgressBarWidget mLoadingProgressBar;
    bool mUpdateActive = false;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        
        switch (widget.Type)
        {
            case SteinUIWidgetType.ProgressBar:
                {
                    // Only a ProgressBar widget is kept. Other widget types are passed to the base
                    // class and otherwise ignored.
                    mLoadingProgressBar = widget as ProgressBarWidget;
                }
                break;
            default:
                break;
        }
    }

    public override void OnStart(object param = null)
    {        
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        mUpdateActive = true;
    }

    public override void OnStop(object param = null)
    {
        mUpdateActive = false;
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

    void Update ()
    {
        // Open must complete after a progress bar has been assembled, because the bar is written
        // without a null check.
        if (mUpdateActive)
        {
            mLoadingProgressBar.Value = SteinSceneManager.GetInstance().LoadingProgress;
        }
    }
}
