/*
 * Popup that plays through queued relationship-value changes held in
 * NpcRelationManager.mChangeList. After the background tween and a 0.2 second delay, Refresh shows
 * and removes the first entry, slides its text into place and restarts a 2 second countdown. A
 * phase change adds a second label that stays for 2 seconds. When the countdown finishes, the
 * panel hides, the background tween reverses and the window closes 0.3 seconds later; closing
 * clears any entries left in the queue.
 */
using UnityEngine;

public class NpcRelationChangeUI : ASteinUIBase
{
    UISprite mBg;
    GameObject mPanel;
    UIIcon mHeadIcon;
    UILabel mInfoLabel;
    UILabel mPhaseLabel;

    /// <summary>
    /// Countdown created once by Refresh, reused for later entries and torn down in OnStop.
    /// </summary>
    SteinTimer mTimer;
    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "Bg":
                mBg = widget.widgetGo.GetComponent<UISprite>();
                break;
            case "Panel":
                mPanel = widget.widgetGo;
                break;
            case "Head":
                mHeadIcon = widget.widgetGo.GetComponent<UIIcon>();
                break;
            case "Info":
                mInfoLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
			case "Phase":
                mPhaseLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
    }
    public override string DefaultLayer { get { return "Tip"; } }
    public override string Displayer { get { return "Main"; } }
    public override void OnStart(object param = null)
    {
        mPanel.SetActive(false);
        // The phase label stays hidden until Refresh finds a phase name.
        mPhaseLabel.gameObject.SetActive(false);
        TweenHeight mTweenHeight = mBg.GetComponent<TweenHeight>();
        mTweenHeight.enabled = true;
        mTweenHeight.PlayForward();
        mTweenHeight.ResetToBeginning();
        Invoke("Show",0.2f);
    }
    public override void OnOpenBegin()
    {
    }
    public override void OnOpenComplete()
    {
        base.OnOpenComplete();
    }
    protected override void ManualAssembleUI()
    {
        base.ManualAssembleUI();
    }
    public override void OnStop(object param = null)
    {
        if(mTimer != null)
        {
            mTimer.OnSteinTimerEvent -= UpdateTimer;
            mTimer.StopTimer();
            mTimer = null;
        }
    }
    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
        // Queued changes that were never shown are discarded once the window has closed.
        NpcRelationManager.GetInstance().mChangeList.Clear();
    }
    public void Show()
    {
        mPanel.SetActive(true);
        Refresh();
    }
    public void Refresh()
    {
        // Reads the first entry, so the list must be non-empty whenever Refresh runs.
        NpcRelationChangeData mData = NpcRelationManager.GetInstance().mChangeList[0];
        mInfoLabel.text = string.Format(ManualLangCommon.GetString(26907,false),mData.mName,mData.mAdd);
        // The label is placed 30 below and then moved up to y 0 over 0.2 seconds.
        mInfoLabel.transform.localPosition = new Vector3(mInfoLabel.transform.localPosition.x,-30,0);
        iTween.MoveTo(mInfoLabel.gameObject,iTween.Hash("position", new Vector3(mInfoLabel.transform.localPosition.x, 0, 0), "islocal", true, "time", 0.2f,"easeType",iTween.EaseType.linear));
        if(mTimer == null)
        {
		    mTimer = SteinTimer.GenerateCountDownTimer();
		    mTimer.OnSteinTimerEvent += UpdateTimer;
        }
		// Restarting here means each shown entry keeps the popup open another 2 seconds from this
		// point.
		mTimer.StartTimer(2f, 0);
        if(!string.IsNullOrEmpty(mData.mPhaseName))
        {
            mPhaseLabel.text = string.Format(ManualLangCommon.GetString(26913,false),mData.mName,mData.mPhaseName);
            Invoke("ShowPhase",0.2f);
        }
        // The entry is removed after display so the next Refresh shows the following one.
        NpcRelationManager.GetInstance().mChangeList.RemoveAt(0);
    }
    public void Next()
    {
        // Slides the current text up to y 30; after the same 0.2 seconds, Refresh draws the next
        // entry rising from below.
        iTween.MoveTo(mInfoLabel.gameObject,iTween.Hash("position", new Vector3(mInfoLabel.transform.localPosition.x, 30, 0), "islocal", true, "time", 0.2f,"easeType",iTween.EaseType.linear));
        Invoke("Refresh",0.2f);
    }
    public void Close()
    {
        SelfClose(null);
    }
    public void UpdateTimer(SteinTimerEvent eventType, float[] paramArray)
	{
		switch (eventType)
		{
			case SteinTimerEvent.FINISH:
				mPanel.SetActive(false);
				TweenHeight mTweenHeight = mBg.GetComponent<TweenHeight>();
				mTweenHeight.enabled = true;
				mTweenHeight.PlayReverse();
				// Close runs 0.3 seconds after the reversed tween starts.
				Invoke("Close",0.3f);
				break;
			default:
				break;
        }
    }
    public void ShowPhase()
    {
        mPhaseLabel.gameObject.SetActive(true);
        Invoke("HidePhase",2);
    }
    public void HidePhase()
    {
        mPhaseLabel.gameObject.SetActive(false);
    }
}
