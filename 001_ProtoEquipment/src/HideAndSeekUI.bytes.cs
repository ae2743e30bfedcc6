/*
 * Drives a hide-and-seek HUD from C1894_HideAndSeekInfoRespMessage updates. Refresh switches
 * between status 0, which shows found and max counts, and status 1, which runs a countdown on the
 * CD label and replays the find and hint effects. OnStart builds the two particle effect proxies
 * and rewinds both text tweens. OnStop unhooks and stops the timer and terminates the effects, so
 * a later OnStart rebuilds them. ShowTips uses two floating text slots, filling the first idle
 * one, and either closes it after a delay or leaves it up until CloseLongTips.
 */
using UnityEngine;

public class HideAndSeekUI : ASteinUIBase
{
	#region Binder
	private UILabel mHintLabel;
	private UILabel mNumLabel;
	private UILabel mTotalLabel;
	private UILabel mCDLabel;
	private UILabel mTextLabel;
    private TweenPosition mTextTween;
    private UILabel mText2Label;
    private TweenPosition mText2Tween;
    #endregion

    #region 	Attribute
    /// <summary>
    /// Created lazily in Refresh for status 1 with OnCountDownTimerInvoke subscribed, and cleared
    /// in OnStop.
    /// </summary>
    private SteinTimer mCountDownTimer;
    /// <summary>
    /// Last info message; UpdateNum needs it for the max NPC count and does nothing until Refresh
    /// has stored one.
    /// </summary>
    private ProtoHideAndSeek.C1894_HideAndSeekInfoRespMessage mMsg1894;
    private GameObject mHintObj;
    private GameObject mSuccessObj;
    private ParticleEffectProxy mHintEffect;
    private ParticleEffectProxy mFindEffect;

    /// <summary>
    /// Static, so every instance shares the same value; OnClickHelp opens nothing while it is null
    /// or empty.
    /// </summary>
    public static string mHelpContent;                              // 帮助提示
    /// <summary>
    /// Delay and content saved by ShowTips for event type 2 and replayed by DelayShowTips two
    /// seconds later.
    /// </summary>
    private int mTipsDelay;
    private string mTipsContent;
    /// <summary>
    /// Set when a tip slot was shown with no positive delay, so only CloseLongTips closes that
    /// slot.
    /// </summary>
    private bool mIsLongTips;
    private bool mIsLongTips2;
    #endregion

    #region override
    public override string DefaultLayer
	{
		get { return "main"; }
	}
	public override string Displayer
	{
		get { return "Main"; }
	}


	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
	    base.OnPostWidgetAssemble(widget);
	    
        switch (widget.widgetGo.name)
		{
			  case "Hint":
			  {
				  mHintLabel = widget.widgetGo.GetComponent<UILabel> ();
			  }
			  break;
            case "Num":
                {
                    mNumLabel = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "Total":
                {
                    mTotalLabel = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "CD":
                {
                    mCDLabel = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "Text":
                {
                    mTextLabel = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "Text2":
                {
                    mText2Label = widget.widgetGo.GetComponent<UILabel>();
                }
                break;
            case "HintEffectObj":
                {
                    mHintObj = widget.widgetGo;
                }
                break;
            case "Success":
                {
                    mSuccessObj = widget.widgetGo;
                }
                break;
            default:
                return;
		}
	}
	
	protected override void  ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}
	
	public override void OnStart(object param = null)
	{
	    // Each proxy is created only while its field is null, and OnStop nulls the field.
	    if (mHintEffect == null)
	    {
	        mHintEffect = new ParticleEffectProxy(mHintObj);
	    }
        mHintEffect.SetActive(true);
        mHintEffect.SetAttachToPanel(true);
        mHintEffect.SetScale(1);

	    if (mFindEffect == null)
	    {
	        mFindEffect = new ParticleEffectProxy(mSuccessObj);
	    }
        mFindEffect.SetActive(true);
        mFindEffect.SetAttachToPanel(true);
        mFindEffect.SetScale(1);

		Refresh (param);
        // text
        mTextTween = mTextLabel.GetComponent<TweenPosition>();
        // Each tween is disabled and rewound so that a later ShowTips plays it from its start
        // position.
        mTextTween.enabled = false;
        mTextTween.ResetToBeginning();
        // text2
        mText2Tween = mText2Label.GetComponent<TweenPosition>();
        mText2Tween.enabled = false;
        mText2Tween.ResetToBeginning();
    }
	
	public override void OnOpenBegin ()
	{
	}
	
	public override void OnOpenComplete ()
	{
		base.OnOpenComplete ();
	}
	
	public override void OnCloseComplete ()
	{
		base.OnCloseComplete ();
	}
	
	public override void OnStop(object param = null)
	{
		base.OnStop (param);
		// The handler is unsubscribed before the timer is stopped and dropped, so the next
		// status-1 Refresh builds and subscribes a new timer.
		if (mCountDownTimer != null) {
			mCountDownTimer.OnSteinTimerEvent -= OnCountDownTimerInvoke;
			mCountDownTimer.StopTimer ();
			mCountDownTimer = null;
		}

	    if (mHintEffect != null)
	    {
	        mHintEffect.Terminate();
	        mHintEffect = null;
	    }
        if (mFindEffect != null)
        {
            mFindEffect.Terminate();
            mFindEffect = null;
        }
    }

	#endregion
	
	public void Refresh (object param)
	{
		// A null param leaves the panel as it is; a status other than 0 or 1 also changes nothing
		// below.
		if (param == null) {
			return;
		}

	    mMsg1894 = param as ProtoHideAndSeek.C1894_HideAndSeekInfoRespMessage;
	    // Status 0 hides the countdown, shows found/max and the total, stops any running timer and
	    // replays only the hint effect.
	    if (mMsg1894.status == 0)
	    {
	        // 不再出题
            if (!string.IsNullOrEmpty(mMsg1894.info))
			{
                // The formatted text starts with a color tag, and the info follows a [-] tag that
                // ends that color.
                mHintLabel.text = "[fe4440]" + string.Format(ManualLangCommon.GetString(1070012), "[-]" + mMsg1894.info);
            }
            mCDLabel.gameObject.SetActive(false);
            mNumLabel.gameObject.SetActive(true);
            mNumLabel.text = string.Format(ManualLangCommon.GetString(1070013), mMsg1894.haveNpcNum, mMsg1894.maxNpcNum);
	        mTotalLabel.text = string.Format(ManualLangCommon.GetString(1070010), mMsg1894.seekNum);
	        if (mCountDownTimer != null)
	        {
	            mCountDownTimer.StopTimer();
	        }

	        mHintEffect.SetActive(false);
            mHintEffect.SetActive(true);
	        mHintEffect.Play(26023.ToString(), false);
	    }
	    else if (mMsg1894.status == 1)
	    {
            // 继续出题
            if (!string.IsNullOrEmpty(mMsg1894.info))
            {
                mHintLabel.text = "[ffdb91]" + mMsg1894.info;
            }
            mCDLabel.gameObject.SetActive(true);
            mCDLabel.text = "[FF0000]" + string.Format(ManualLangCommon.GetString(1000689), mMsg1894.intervalSeconds);
            mNumLabel.gameObject.SetActive(false);
            mTotalLabel.text = string.Format(ManualLangCommon.GetString(1070010), mMsg1894.seekNum);


            // The timer is created and subscribed only once; later status-1 refreshes restart the
            // same timer with the new interval.
            if (mCountDownTimer == null)
            {
                mCountDownTimer = SteinTimer.GenerateCountDownTimer();
                mCountDownTimer.OnSteinTimerEvent += OnCountDownTimerInvoke;
            }
            mCountDownTimer.StartTimer(mMsg1894.intervalSeconds, 1.0f);

            mFindEffect.SetActive(false);
            mFindEffect.SetActive(true);
            mFindEffect.Play(26022.ToString(), false);

            mHintEffect.SetActive(false);
            mHintEffect.SetActive(true);
            mHintEffect.Play(26023.ToString(), false);
        }
	}

    private void OnCountDownTimerInvoke(SteinTimerEvent eventType, params float[] paramArray)
    {
        // LeftTime is cast to int and clamped at 0, so 2.7 shows 2 and -0.3 shows 0.
        int countTime = ((int)mCountDownTimer.LeftTime) >= 0 ? (int)mCountDownTimer.LeftTime : 0;
        switch (eventType)
        {
            case SteinTimerEvent.TIMER_UPDATE://时间在变动
                {
                    mCDLabel.text = "[FF0000]" + string.Format(ManualLangCommon.GetString(1000689), countTime);
                }
                break;
            // At the end the label is blanked and the timer stopped, but the timer object is kept
            // for the next Refresh.
            case SteinTimerEvent.TIMER_END://时间结束	
                {
                    mCDLabel.text = string.Empty;
                    mCountDownTimer.StopTimer();
                }
                break;
        }
    }
	
	public void UpdateNum (int num)
	{
        if (mMsg1894 == null) {
			return;
		}
	    // Only the found count changes; the max still comes from the stored message.
	    mNumLabel.text = string.Format(ManualLangCommon.GetString(1070013), num, mMsg1894.maxNpcNum);
    }

    public void ShowTips(int eventType, string content, int delay)
    {
        if (string.IsNullOrEmpty(content))
	        return;

        // Event type 2 shows nothing at once: it stores the prefixed text and delay, and
        // DelayShowTips resends it two seconds later as type -1, which takes the normal slot path
        // below.
        if (eventType == 2)
        {
            mTipsContent = "[fe4440]" + ManualLangCommon.GetString(1070014) + "[-]" + content;
            mTipsDelay = delay;
            Invoke("DelayShowTips", 2);
            return;
        }

        // The first slot is used only while inactive; otherwise the second is tried, and if both
        // are active the tip is dropped.
        if (!mTextLabel.gameObject.activeSelf)
        {
            mTextLabel.text = content;
            mTextLabel.gameObject.SetActive(true);
            mTextTween.enabled = true;
            mTextTween.ResetToBeginning();
            mTextTween.PlayForward();
            // A delay of zero or less gives no timed close, so the tip stays until CloseLongTips.
            if (delay > 0)
            {
                Invoke("CloseTips", delay);
            }
            else
            {
                mIsLongTips = true;
            }
            return;
        }

        if (!mText2Label.gameObject.activeSelf)
        {
            mText2Label.text = content;
            mText2Label.gameObject.SetActive(true);
            mText2Tween.enabled = true;
            mText2Tween.ResetToBeginning();
            mText2Tween.PlayForward();
            if (delay > 0)
            {
                Invoke("CloseTips2", delay);
            }
            else
            {
                mIsLongTips2 = true;
            }
            return;
        }
    }

    public void CloseTips()
    {
        mTextLabel.gameObject.SetActive(false);
        mIsLongTips = false;
    }

    public void CloseTips2()
    {
        mText2Label.gameObject.SetActive(false);
        mIsLongTips2 = false;
    }

    /// <summary>
    /// Closes only slots flagged as long tips; slots with a timed close are left to their pending
    /// Invoke.
    /// </summary>
    public void CloseLongTips()
    {
        if (mIsLongTips)
        {
            CloseTips();
        }
        if (mIsLongTips2)
        {
            CloseTips2();
        }
    }

    public void DelayShowTips()
    {
        ShowTips(-1, mTipsContent, mTipsDelay);
    }

    public void OnClickHelp()
    {
        if (string.IsNullOrEmpty(mHelpContent))
            return;
        HelpData helpData = new HelpData();
        helpData.setTitle(ManualLangCommon.GetString(319));
        helpData.setDes(mHelpContent);
        // Opens the help module with id 0, passing the title from string 319 and the stored help
        // content.
        SteinModuleManager.GetInstance().OpenUI(XBModuleDefine.DefineHelp.MODULE_ID, 0, helpData);
    }
}
