/*
 * Shows a front-page hint from a C0494_FunctionSummaryNotifyMessage. With a message, it shows the
 * second panel, fills its grid with HintPicTemplate items from the graphic elements, and sets the
 * character sprite and slides it in. It also closes itself after showTime seconds when that value
 * is positive. Without a message, only the third panel is shown. The grid prefab is prepared
 * during widget assembly, so each item carries this module's id.
 */
using UnityEngine;

/// <summary>
/// 首页提示
/// </summary>
public class HintMainUI : ASteinUIBase
{
    private GameObject mPanel;
    private GameObject mPanel2;
    private ContainerWidget mContain2;
    private UISprite mGirl2;
    private GameObject mPanel3;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Panel":
                {
                    mPanel = widget.widgetGo;
                }
                break;
            case "Panel2":
                {
                    mPanel2 = widget.widgetGo;
                }
                break;
            case "Grid2":
                {
                    mContain2 = widget as ContainerWidget;
                    // The template is loaded by name, given a HintPicTemplate component, and
                    // tagged with this module's id before it becomes the grid's prefab.
                    var prefab = Module.LoadGameObject("HintPicTemplate2").EnsureComponent<HintPicTemplate>();
                    prefab._moduleId = Module.ModuleID;
                    mContain2.SetPrefab(prefab);
                }
                break;
            case "Girl2":
                {
                    mGirl2 = widget.widgetGo.GetComponent<UISprite>();
                }
                break;
            case "Panel3":
                {
                    mPanel3 = widget.widgetGo;
                }
                break;
            default:
                return;
        }
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnStart(object param = null)
    {
        ProtoActivity.C0494_FunctionSummaryNotifyMessage tmpParam = param as ProtoActivity.C0494_FunctionSummaryNotifyMessage;
        // A null or wrong-type param falls back to the third panel and schedules no automatic
        // close.
        if (tmpParam == null)
        {
            mPanel.SetActive(false);
            mPanel2.SetActive(false);
            mPanel3.SetActive(true);
            return;
        }

        RefreshPanel(tmpParam);

        //显示一定时间后消失
        if (tmpParam.showTime > 0)
        {
            Invoke("OnClickClose", tmpParam.showTime);
        }
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public override void OnStop(object param = null)
    {
    }

    /// <summary>
    /// 点击关闭
    /// </summary>
    public void OnClickClose()
    {
        this.SelfClose();
    }

    public override string DefaultLayer
    {
        get { return "upon_main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    /// <summary>
    /// 刷新面板
    /// </summary>
    public void RefreshPanel(ProtoActivity.C0494_FunctionSummaryNotifyMessage msg)
    {
        mPanel.SetActive(false);
        mPanel2.SetActive(true);
        mPanel3.SetActive(false);

        //提示
        mContain2.SetContents(msg.graphic.element.ToArray());
        // Reposition lays out the items that SetContents just created.
        mContain2.container.Reposition();

        //图片
        mGirl2.spriteName = msg.graphic.bodyImg;
        // The sprite is sized to its pixel dimensions, then its position tween is enabled and
        // rewound.
        mGirl2.MakePixelPerfect();
        var tween = mGirl2.GetComponent<TweenPosition>();
        tween.enabled = true;
        tween.ResetToBeginning();
    }
}
