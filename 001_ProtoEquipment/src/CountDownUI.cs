/*
 * Shows a seconds countdown that starts from the integer passed to OnStart. It ticks once a second
 * through MonoBehaviour Invoke and closes itself once the count has reached zero.
 */
using UnityEngine;

public class CountDownUI : ASteinUIBase
{
    UILabel mNumLabel;
    int mSecond;

    public override void OnStart(object param = null)
    {
        mNumLabel = gameObject.transform.GetChild(0).GetComponent<UILabel>();
        // The parameter must be a boxed int; unboxing anything else throws.
        mSecond = (int)param;
    }

    public override void OnOpenBegin()
    {

    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
    }

    protected override void ManualAssembleUI()
    {

    }

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();

        mNumLabel.text = mSecond.ToString();
        // Starts the one-second chain; each UpdateCountTime schedules the next one.
        Invoke("UpdateCountTime", 1f);
    }

    void UpdateCountTime()
    {
        // Zero is shown for a full second before closing, so a start of 3 displays 3, 2, 1 and 0
        // and closes after about 4 seconds.
        if (mSecond <= 0)
        {
            SelfClose();
            return;
        }

        mSecond = mSecond-1;
        mNumLabel.text = mSecond.ToString();

        Invoke("UpdateCountTime", 1f);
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
