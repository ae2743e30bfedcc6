/*
 * Loading overlay that closes itself after the duration taken from the AlertData passed at start.
 * OnStart reads the duration, OnOpenComplete turns it into an absolute deadline (0 means no
 * auto-close), and Update closes the window once the clock reaches it, then clears the deadline so
 * it fires once.
 */
using UnityEngine;

public class LoadingDialogUI : ADialogUIBase
{
    float duration = 0;

    float mAutoCloseTime = 0;

	public override void OnStart (object param = null)
	{
		if (param == null) return;
		if (param is AlertData)
		{
            mAlertData = param as AlertData;
			duration = mAlertData.duration;
		}
	}

	public override void OnOpenBegin ()
	{
        if (AlertDataReady())
        {
        }
	}

    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
        if (duration > 0)
        {
            mAutoCloseTime = Time.time + duration;
        }
        else
        {
            mAutoCloseTime = 0;
        }
    }

	public override void OnStop (object param = null)
	{
        if (mAlertData != null)
        {
            mAlertData = null;
        }
	}

	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
	}

    void Update()
    {
        if (mAutoCloseTime > 0 && Time.time >= mAutoCloseTime)
        {
            SelfClose();
            mAutoCloseTime = 0;
        }
    }
}
