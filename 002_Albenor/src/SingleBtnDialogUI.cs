/*
 * One-button alert window filled from the AlertData given at start. OnPostWidgetAssemble binds the
 * title, content and button labels by widget name, and OnOpenBegin writes the texts. When the
 * duration is positive, it starts a countdown whose ticks rewrite the button label with the
 * remaining time and whose expiry presses the button. Pressing runs the positive callback with the
 * alert's Data and closes the window; OnStop drops the data and stops the timer.
 */
using System.Text;

public class SingleBtnDialogUI : ADialogUIBase
{
	private LableWidget mTitle;
	private LableWidget mContent;
	private LableWidget mPositiveBtnText;
    private SteinTimer mTimer;

    bool AutoClose 
    {
        get
        {
            // Auto-close applies only for a positive duration; SetAlertButtonPositive's time
            // argument sets it, and 0 leaves the dialog open until clicked.
            return mAlertData.duration > 0;
        }
    }

	public override void OnStart(object param = null)
	{
		mAlertData = param as AlertData;
		if (mAlertData == null)
		{
			SLog.Warnning(this, "Null alert data");
			return;
		}
	}

	public override void OnOpenBegin()
	{
		if (mAlertData == null)
		{
			SLog.Warnning(this, "Null alert data");
			return;
		}
		if (!string.IsNullOrEmpty(mAlertData.title))
		{
			mTitle.Text = mAlertData.title;
		}
		if (!string.IsNullOrEmpty(mAlertData.content))
		{
			// Prefixes an NGUI colour code so the content renders in that colour.
			mContent.Text = "[3d2200]" + mAlertData.content;
		}
        if (!string.IsNullOrEmpty(mAlertData.BtnName_Positive))
        {
            if (AutoClose)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(mAlertData.BtnName_Positive);
                sb.Append("(");
                sb.Append(StringUtils.GetTimeStr(mAlertData.duration, false, false, false, true));
                sb.Append(")");
                mPositiveBtnText.Text = sb.ToString();
            }
            else
            {
                mPositiveBtnText.Text = mAlertData.BtnName_Positive;
            }
        }
        if (AutoClose)
        {
            // The timer and its handler subscription are made once and reused on later openings,
            // so the handler is attached only once.
            if (mTimer == null)
            {
                mTimer = SteinTimer.GenerateCountDownTimer();
                mTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
            }
            mTimer.StartTimer(mAlertData.duration);
        }
	}

    void HandleOnSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.Tick)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(mAlertData.BtnName_Positive);
            sb.Append("(");
            sb.Append(StringUtils.GetTimeStr(paramArray[0], false, false, false, true));
            sb.Append(")");
            mPositiveBtnText.Text = sb.ToString();
        }
        else if (eventType == SteinTimerEvent.TimeUp)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(mAlertData.BtnName_Positive);
            sb.Append("(");
            sb.Append(StringUtils.GetTimeStr(0, false, false, false, true));
            sb.Append(")");
            mPositiveBtnText.Text = sb.ToString();

            // On expiry the button is pressed automatically, so the positive callback runs and the
            // window closes.
            OnPositiveClick();
        }
    }

	public override void OnStop(object param = null)
	{
        if (mAlertData != null)
		{
			mAlertData = null;
		}
        // Closing this dialog also clears the alert manager's reconnect-dialog flag.
        AlertManager.GetInstance().ShowReconnectDialog = false;

        if (mTimer != null)
        {
            mTimer.StopTimer();
        }
	}

	protected override void ManualAssembleUI()
	{
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		if (widget.data.type == SteinUIWidgetType.Lable)
		{
			switch (widget.widgetGo.name)
			{
				case "title": mTitle = widget as LableWidget; break;
				case "content": mContent = widget as LableWidget; break;
                case "positive_text": mPositiveBtnText = widget as LableWidget; break;
			}
		}
	}

	public void OnPositiveClick()
	{
		// The callback runs only when the alert data is ready, but the window closes either way.
		if (AlertDataReady())
        {
            if (mAlertData.OnBtnPositive != null)
            {
                mAlertData.OnBtnPositive(mAlertData.Data);
            }
		}
        SelfClose();
	}

	public void OnMaskClick()
	{
        if (AlertDataReady())
        {
            if (mAlertData.OnMask != null)
            {
                mAlertData.OnMask (mAlertData.Data);
            }
            // The mask callback runs on every mask click, but the window closes only when
            // maskCancelable is set.
            if (mAlertData.maskCancelable)
            {
                SelfClose ();
            }
        }
	}
}
