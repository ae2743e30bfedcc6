/*
 * Runs the pre-battle versus screen for an NvN arena match. OnStart hides other UI and closes the
 * 1v1 module. It then fills the left and right containers from the notify message's self and
 * target role lists, with the VS object still hidden. When opening completes, the VS scale tween
 * plays and its finish starts a countdown. Each tick rewrites the time label, and completion
 * closes the screen. OnStop releases the timer and shows the other UI again.
 */
using UnityEngine;
using ProtoBuf;
using ProtoArena;

public class BattleEnterUI : ASteinUIBase
{
	private GameObject mTitle;
	private GameObject mLight;
	private GameObject mVS;
	private ContainerWidget mLeftContain;
	private ContainerWidget mRightContain;
	private UILabel mTimeLabel;

	private SteinTimer mTimer;

	private C0688_ArenaNvNDataNotifyMessage mMsg0688;


	public BattleEnterUI()
	{
	}
	
	public override void OnPostWidgetAssemble (WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		var name = widget.widgetGo.name;
		switch (name)
		{
		case "TITLE":
			mTitle = widget.widgetGo;
			break;
		case "Time":
			mTimeLabel = widget.widgetGo.GetComponent<UILabel>();
			break;
		case "LIGHT":
			mLight = widget.widgetGo;
			break;
		case "VS":
			mVS = widget.widgetGo;
			break;
		case "LeftContain":
			mLeftContain = widget as ContainerWidget;
			break;
		case "RightContain":
			mRightContain = widget as ContainerWidget;
			break;
		}
	}

	protected override void ManualAssembleUI ()
	{
		base.ManualAssembleUI ();
		// Each side gets its own BattleEnterItem template for the role lists set in OnStart.
		var item1 = Module.LoadGameObject("BattleEnterItem").EnsureComponent<BattleEnterItem>();
		mLeftContain.SetPrefab(item1);
		var item2 = Module.LoadGameObject("BattleEnterItem").EnsureComponent<BattleEnterItem>();
		mRightContain.SetPrefab(item2);
	}

	public override string DefaultLayer {
		get {
			return "main";
		}
	}
	
	public override string Displayer {
		get {
			return "Main";
		}
	}
	
	public override void OnStart (object param = null)
	{
		CommonTools.ShowOrHideUI(false);
		SteinModuleManager.GetInstance().CloseUI(XBModuleDefine.Define1v1.MODULE_ID);

		// param must be this notify message, because the lines below dereference it without a null
		// check.
		mMsg0688 = param as C0688_ArenaNvNDataNotifyMessage;

		mLeftContain.SetContents (mMsg0688.arenaSelfRoleItem.ToArray ());
		mLeftContain.container.Reposition ();
		mRightContain.SetContents (mMsg0688.arenaTargetRoleItem.ToArray ());
		mRightContain.container.Reposition ();
		mVS.SetActive (false);
	}

	public override void OnOpenBegin()
	{
	}

	public override void OnOpenComplete ()
	{
		base.OnOpenComplete();
		mVS.SetActive (true);
		var tween = mVS.GetComponent<TweenScale> ();
		tween.enabled = true;
		tween.ResetToBeginning ();
		// The final true makes StartTimer a one-shot callback, so each tween run starts the
		// countdown once.
		EventDelegate.Add (tween.onFinished, StartTimer, true);
	}

	public override void OnStop (object param = null)
	{
		if (mTimer != null)
		{
			// Detaching first stops later ticks or completion from touching the label or closing
			// the screen.
			mTimer.OnSteinTimerEvent -= RefreshTimeout;
			mTimer.StopTimer();
			mTimer = null;
		}
		CommonTools.ShowOrHideUI(true);
	}

	public void OnClickClose()
	{
		SelfClose();
	}

	public void StartTimer()
	{
		iTween.ShakePosition(gameObject, iTween.Hash("amount",new Vector3(0.05f,0.05f,0.05f),"time",0.5f,"oncompletetarget",gameObject));
		mTitle.SetActive(true);
		// The timer is created once and reused. A repeat call restarts it from the full countdown.
		if (mTimer == null)
		{
			mTimer = SteinTimer.GenerateCountDownTimer();
			mTimer.OnSteinTimerEvent += RefreshTimeout;
		}
		mTimer.StartTimer(mMsg0688.countDown, 1.0f);
		mTimeLabel.text = string.Format (ManualLangCommon.GetString(65008),mMsg0688.countDown);
	}

	void RefreshTimeout(SteinTimerEvent eventType, float[] paramArray)
	{
		if (eventType == SteinTimerEvent.TimerInterval)
		{
			// LeftTime is truncated to an int, so 4.7 seconds left shows as 4.
			mTimeLabel.text = string.Format (ManualLangCommon.GetString(65008),(int)mTimer.LeftTime);
		}
		if (eventType == SteinTimerEvent.TimerComplete)
		{
			OnClickClose();
		}
	}
}
