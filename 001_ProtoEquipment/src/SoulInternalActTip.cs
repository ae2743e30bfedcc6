/*
 * Shows a short popup for an activated elixir. OnStart takes a SoulInternalAct, replays the
 * slide-in tween from its start, and fills in the name, icon and quality frame. It then schedules
 * its own close after three seconds, and the Close button closes it sooner.
 */
using UnityEngine;

public class SoulInternalActTip : ASteinUIBase
{
    private TweenPosition m_tweenPos;
    private GameObject m_Close;
    private UILabel m_name;
    private UIIcon m_Icon;
    private UISprite m_quality;
    private SoulInternalAct pmsg;
    public override void OnOpenBegin()
    {
    }
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override bool FullScreen
    {
        get { return true; }
    }
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        if (widget.widgetGo == null)
        {
            return;
        }
        switch (widget.widgetGo.name)
        {
            case "Close":
                m_Close = widget.widgetGo;
                UIEventListener.Get(widget.widgetGo).onClick = CloseOnClik;
                break;
            case "bg":
                m_tweenPos = widget.widgetGo.GetComponent<TweenPosition>();
                break;
            case "name":
                m_name = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "Icon":
                m_Icon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "quality":
                m_quality = widget.widgetGo.GetComponent<UISprite>();
                break;

        }
    }
    public override void OnStart(object param = null)
    {
        // The parameter must be a SoulInternalAct; the as-cast gives null for any other type, and
        // the lines below dereference it.
        pmsg = param as SoulInternalAct;
        // Resetting before PlayForward makes the tween start from its first frame each time the
        // popup reopens.
        m_tweenPos.ResetToBeginning();
        m_tweenPos.PlayForward();
        m_name.text = CommonTools.GetColorByQuality(pmsg.quality)+ pmsg.elixirName;
        m_Icon.IconID = pmsg.iconId;
        CommonTools.SetElixirQuality(m_quality,pmsg.quality);
        // Invoke finds the method by its name string, so renaming Close would stop the automatic
        // dismissal.
        Invoke("Close", 3f);
    }
    private void Close()
    {
        SelfClose();
    }
    private void CloseOnClik(GameObject g)
    {
        SelfClose();
    }
}
