/*
 * Counts down before an async arena fight. OnStart takes the number of seconds as a boxed int.
 * OnOpenComplete shows that number and schedules UpdateCountTime through MonoBehaviour.Invoke,
 * which calls the method by string name, every second until the count reaches zero, and then the
 * UI closes.
 */
using UnityEngine;
using ProtoArena;
using ProtoAsyncArena;

public class AsynchronousArenaCountDownUI : ASteinUIBase
{
    UILabel mNumLabel;
    UISprite mNumSprite;
    int mSecond;
    ParticleEffectProxy mEffect;

    public AsynchronousArenaCountDownUI()
    {

    }

    public override void OnStart(object param = null)
    {
        // The param must be a boxed int. Unboxing null or any other type throws.
        mSecond = (int)param;
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "NumLabel":
                mNumLabel = (widget as SUILableWidget).lable;
                break;
        }
    }

    protected override void ManualAssembleUI()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        SetTime();
        Invoke("UpdateCountTime", 1.0f);
    }

    void UpdateCountTime()
    {
        // Starting from 5, the UI shows 5, 4 and 3, then counts down through 2, 1 and 0 behind the
        // effect, and closes on the tick after reaching 0, six seconds after opening.
        if (mSecond <= 0)
        {
            SelfClose();
            return;
        }
        mSecond -= 1;
        SetTime();
        Invoke("UpdateCountTime", 1.0f);
    }

    void SetTime()
    {
        // Above 3, the number is shown. At 3 or below, the label is cleared and particle effect
        // 23469 plays on the panel. A non-null mEffect stops the effect from being started again.
        if (mSecond > 3)
        {
            mNumLabel.text = mSecond.ToString();
        }
        else
        {
            if (mEffect == null)
            {
                mNumLabel.text = string.Empty;
                mEffect = new ParticleEffectProxy(mNumLabel.gameObject);
                mEffect.SetAttachToPanel(true);
                mEffect.Play(23469.ToString(), false);
            }
        }
    }

    void CloseUI()
    {
        SelfClose();
    }

    public override void OnStop(object param = null)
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
}
