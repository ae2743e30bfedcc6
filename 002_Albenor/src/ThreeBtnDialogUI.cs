/// <summary>
/// Three-button alert window filled from the AlertData passed at start. OnPostWidgetAssemble binds
/// the title, content and three button labels by widget name, and OnOpenBegin writes only the texts
/// that are non-empty, leaving the prefab's own text otherwise. Each click handler runs its
/// matching callback with the alert's Data when the data is ready and that callback is set. Unlike
/// the single-button window, no handler here closes the window and there is no auto-close timer, so
/// the window stays open after a click unless something else closes it. OnStop drops the data.
/// </summary>
public class ThreeBtnDialogUI : ADialogUIBase
{
	private LableWidget mTitle;
	private LableWidget mContent;
	private LableWidget mPositiveBtnText;
	private LableWidget mNegtiveBtnText;
	private LableWidget mNeutrualBtnText;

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
		if (AlertDataReady())
        {
            if (!string.IsNullOrEmpty(mAlertData.title))
            {
                mTitle.Text = mAlertData.title;
            }
            if (!string.IsNullOrEmpty(mAlertData.content))
            {
                mContent.Text = mAlertData.content;
            }
            if (!string.IsNullOrEmpty(mAlertData.BtnName_Positive))
            {
                mPositiveBtnText.Text = mAlertData.BtnName_Positive;
            }
            if (!string.IsNullOrEmpty(mAlertData.BtnName_Negative))
            {
                mNegtiveBtnText.Text = mAlertData.BtnName_Negative;
            }
            if (!string.IsNullOrEmpty(mAlertData.BtnName_Neutrual))
            {
                mNeutrualBtnText.Text = mAlertData.BtnName_Neutrual;
            }
        }
	}

	public override void OnStop(object param = null)
	{
		if (mAlertData != null)
		{
			mAlertData = null;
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
				case "negtive_text": mNegtiveBtnText = widget as LableWidget; break;
				case "neutrual_text": mNeutrualBtnText = widget as LableWidget; break;
			}
		}
	}

	public void OnPositiveClick()
	{
		if (AlertDataReady() && mAlertData.OnBtnPositive != null)
        {
            mAlertData.OnBtnPositive(mAlertData.Data);
		}
	}

	public void OnNegtiveClick()
	{
        if (AlertDataReady() && mAlertData.OnBtnNegtive != null)
        {
            mAlertData.OnBtnNegtive(mAlertData.Data);
        }
	}

	public void OnNeutrualClick()
	{
        if (AlertDataReady() && mAlertData.OnBtnNeutrual != null)
        {
            mAlertData.OnBtnNeutrual(mAlertData.Data);
        }
	}
}
