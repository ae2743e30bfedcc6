/*
 * Declares a UI screen that opens on the "main" layer under the "Main" displayer. Every lifecycle
 * override is empty except ManualAssembleUI and OnOpenComplete, and those two only forward to the
 * base class, so its behaviour is whatever ASteinUIBase provides.
 */
using UnityEngine;
using ProtoInstance;

public class ActivationUI : ASteinUIBase
{
    public override string DefaultLayer
    {
        get { return "main"; }
    }

    public override string Displayer
    {
        get { return "Main"; }
    }

    public override void OnStart(object param = null)
    {
    }

    void TimerEnd(SteinTimerEvent eventType, params float[] paramArray)
    {
    }

    public override void OnOpenBegin()
    {
    }

    public override void OnStop(object param = null)
    {
    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
    }

    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        
    }
 
}
