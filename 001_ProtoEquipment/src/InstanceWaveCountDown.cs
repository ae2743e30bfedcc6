/*
 * Counts down to the next wave of an instance from a wave notify message. OnStart writes the
 * label, creates the countdown timer on first use and starts it for the message's remaining time.
 * HandleNextWave rewrites the label on each tick and closes the window when the timer completes.
 * OnCloseComplete stops the timer, but the timer and its handler stay in place for the next open.
 */
using UnityEngine;

public class InstanceWaveCountDown : ASteinUIBase 
{
	private UILabel mNextWavNumLabel;
	private ProtoInstance.C0619_InstanceWaveNotifyMessage mWaveMsg;
	private SteinTimer mNextWaveTimer;

	public override string DefaultLayer
	{
		get 
		{
			return "under_main";
		}
	}

	public override string Displayer
	{
		get
		{
			return "Main";
		}
	}
	
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble (widget);
		switch (widget.widgetGo.name)
		{
		case "Wave":
			mNextWavNumLabel = widget.widgetGo.GetComponent<UILabel> ();
			break;
		}
	}
	
	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
	}
	
	public override void OnStart (object param = null)
	{
		mWaveMsg = param as ProtoInstance.C0619_InstanceWaveNotifyMessage;
		// With no time left there is nothing to count, so the window closes before the timer is
		// touched.
		if (mWaveMsg.lastTime <= 0)
		{
			SelfClose();
			return;
		}

		// The timer is created and subscribed once, so reopening does not attach HandleNextWave
		// twice.
		if (mNextWaveTimer == null)
		{
			mNextWaveTimer = SteinTimer.GenerateCountDownTimer();
			mNextWaveTimer.OnSteinTimerEvent += HandleNextWave;
		}

		// With a known total, the label shows current wave, total and seconds; with maxWave 0 or
		// less it shows only the current wave and seconds. Seconds round up, so 4.2 shows as 5.
		if(mWaveMsg.maxWave > 0)
		{
			mNextWavNumLabel.text = string.Format(ManualLangCommon.GetString(1001163),mWaveMsg.currWave,mWaveMsg.maxWave,Mathf.CeilToInt(mWaveMsg.lastTime));
		}
		if(mWaveMsg.maxWave <= 0)
		{
			mNextWavNumLabel.text = string.Format(ManualLangCommon.GetString(1001164),mWaveMsg.currWave,Mathf.CeilToInt(mWaveMsg.lastTime));
		}
		
		mNextWaveTimer.StartTimer(mWaveMsg.lastTime,1.0f);
	}

	void HandleNextWave(SteinTimerEvent eventType, float[] paramArray)
	{
		string succString = ManualLangCommon.GetString(240023);
		
		switch(eventType)
		{
		case SteinTimerEvent.OnTimerCountingUp:
			if(mWaveMsg.maxWave > 0)
			{
			    // Same two formats as OnStart, but fed from the timer's LeftTime, rounded up.
			    mNextWavNumLabel.text = string.Format(ManualLangCommon.GetString(1001163),mWaveMsg.currWave,mWaveMsg.maxWave,Mathf.CeilToInt(mNextWaveTimer.LeftTime));
			}
			if(mWaveMsg.maxWave <= 0)
			{
				mNextWavNumLabel.text = string.Format(ManualLangCommon.GetString(1001164),mWaveMsg.currWave,Mathf.CeilToInt(mNextWaveTimer.LeftTime));
			}

			break;
		case SteinTimerEvent.OnTimerCountingUpComplete:
			// Completion closes the window, and OnCloseComplete then stops the timer.
			SelfClose();
			break;
		}
	}


	public override void OnOpenBegin ()
	{
	}

	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
	}

	public override void OnStop (object param = null)
	{
	}

	public override void OnCloseComplete ()
	{
		base.OnCloseComplete ();
		if (mNextWaveTimer != null)
		{
			mNextWaveTimer.StopTimer();
		}
	}
}
