/*
 * Shows the countdown to entering the battlefield. OnStart reads the entry notify message, writes
 * the first value into the label and starts a count-down timer. RefreshEnterTimer then rewrites
 * the same label on every UpdateTime event. The label comes from OnPostWidgetAssemble, which must
 * run before OnStart.
 */
using UnityEngine;
using Albenor.Commons.Network;

using ProtoBattlefield;


public class BattleFieldEnterUI : ASteinUIBase
{    
	private UILabel mText;
	/// <summary>
	/// Kept so that a repeat OnStart can stop the earlier timer before a new one replaces it.
	/// </summary>
	private SteinTimer mEnterTimer;

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        base.OnPostWidgetAssemble(widget);
        switch (widget.widgetGo.name)
        {
            case "TEXT":
                mText = (widget as SUILableWidget).lable;
                break;
        }
    }

    /// <summary>
    /// 缺省UI层
    /// </summary>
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
        // With no message there is nothing to show, so the label and any running timer are left as
        // they are.
        if (param == null) {
        	return;
        }
        
        C0793_BattlefieldEnterNotifyMessage msg = param as C0793_BattlefieldEnterNotifyMessage;
    	
    	int leftTime = msg.time;
    	
    	mText.text = CommonTools.General + string.Format(ManualLangCommon.GetString(14013), leftTime);
		
		// Stops a timer left over from an earlier OnStart before mEnterTimer is overwritten.
		if (mEnterTimer != null) {
    		mEnterTimer.StopTimer();
    	}
		
		mEnterTimer = SteinTimer.GenerateCountDownTimer();
		mEnterTimer.OnSteinTimerEvent += new TimerEvent(RefreshEnterTimer);
		mEnterTimer.StartTimer((float)leftTime, 1f);
    }

    public override void OnOpenBegin()
    {
    }
    public override void OnStop(object param = null)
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
    
    public void RefreshEnterTimer(SteinTimerEvent eventType ,float[] paramArray)
	{
		if (eventType != SteinTimerEvent.UpdateTime) {
			return;
		}
		
		// LeftTime is cut to whole seconds, so 2.7 shows as 2. From 0 downward the label shows
		// string 320 instead of the formatted countdown.
		int leftTime = (int)mEnterTimer.LeftTime;
		
		if (leftTime > 0) {
			mText.text = string.Format(ManualLangCommon.GetString(14013), leftTime);
		} else {
			mText.text = ManualLangCommon.GetString(320);
		}
	}
}
