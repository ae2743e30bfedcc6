/*
 * Shows the chest activity overlay: how many chests remain, a countdown to the next chest refresh,
 * and a countdown to the end of the activity. OnStart or RefreshTime take a refresh message whose
 * times list Update steps through one wave at a time, while RefreshNum changes only the remaining
 * count. Both countdowns are measured with Time.realtimeSinceStartup from the moment the message
 * arrived. The panel closes itself on any scene load event; it subscribes in OnOpenBegin and
 * unsubscribes in OnStop.
 */
using UnityEngine;

public class OpenBoxUI : ASteinUIBase
{
	UILabel remainBox = null;
	UILabel nextTime = null;
    //试炼时间结束时,左侧显示剩余时间
	UILabel leftTime = null;
    int curWave = 0;
	int countTime = 0;
    //剩余时间
    int leftCountTime = 0;
    float curCountTime = 0;
    float curLeftCountTime = 0;
    ProtoActivity.C0498_ActivityChestRefreshTimesNotifyMessage refreshTime;
    ProtoActivity.C0499_ActivityChestLeftNumNotifyMessage remainNum;
    
	/// <summary>
	/// A null param returns early and keeps any earlier state. The first wave counts down from
	/// times[0] minus one second, overTime drives the end countdown, and both start from the same
	/// real-time stamp.
	/// </summary>
	public override void OnStart(object param = null)
    {
        if (null == param)
        {
            return;
        }
        refreshTime = param as ProtoActivity.C0498_ActivityChestRefreshTimesNotifyMessage;
        curWave = 0;
        if (refreshTime.times.Count > 0)
        {
            countTime = refreshTime.times[0] - 1;
        }
        leftCountTime = refreshTime.overTime;
        curCountTime = curLeftCountTime = Time.realtimeSinceStartup;
    }

    public override void OnOpenBegin()
    {
        SceneViewObject.GetInstance().OnSceneLoadEvent += new SceneLoadEventDele(this.HandleOnSceneLoadEvent);
    }
	
	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
        nextTime.text = CommonTools.ConvertToHMS(countTime) + ManualLangCommon.GetString(370004);
        remainBox.text = string.Format(ManualLangCommon.GetString(370005), this.refreshTime.num);
        leftTime.text = CommonTools.ConvertToHMS(leftCountTime) + ManualLangCommon.GetString(395);
	}

    /// <summary>
    /// Restarts both countdowns from a new refresh message, counting the first wave from times[0]
    /// itself. All three labels are rewritten at once instead of waiting for Update.
    /// </summary>
    public void RefreshTime(object param)
    {
        refreshTime = param as ProtoActivity.C0498_ActivityChestRefreshTimesNotifyMessage;
        curWave = 0;
        countTime = refreshTime.times[0]; 
        nextTime.text = CommonTools.ConvertToHMS(countTime) + ManualLangCommon.GetString(370004);
        remainBox.text = string.Format(ManualLangCommon.GetString(370005), this.refreshTime.num);
        leftCountTime = refreshTime.overTime;
        leftTime.text = CommonTools.ConvertToHMS(leftCountTime) + ManualLangCommon.GetString(395);
        curCountTime = curLeftCountTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// 刷新剩余宝箱数量
    /// </summary>
    /// <param name="param"></param>
    public void RefreshNum(object param)
    {
        remainNum = param as ProtoActivity.C0499_ActivityChestLeftNumNotifyMessage;
        remainBox.text = string.Format(ManualLangCommon.GetString(370005), this.remainNum.num);
    }


    public void ClearNum()
    {
        SelfClose(null);
    }

    /// <summary>
    /// Each frame the label shows countTime minus the elapsed seconds rounded up: countTime 10 with
    /// 3.2 s elapsed shows 6. When a wave expires, the next wave lasts the difference between
    /// consecutive times entries, so times [30, 90] give a 60-second second wave; after the last
    /// entry the label is emptied. In the first block leftTime is a local int, while the second
    /// block uses the UILabel field.
    /// </summary>
    void Update()
    {
        if (countTime > Time.realtimeSinceStartup - curCountTime)
        {
            int leftTime = countTime - Mathf.CeilToInt(Time.realtimeSinceStartup - curCountTime);
            nextTime.text = CommonTools.ConvertToHMS(leftTime) + ManualLangCommon.GetString(370004);
        }
        else
        {
            ++curWave;
            if (curWave < refreshTime.times.Count)
            {
                countTime = refreshTime.times[curWave] - refreshTime.times[curWave-1];
                curCountTime = Time.realtimeSinceStartup;
            }
            else
            {
                if (SteinSceneManager.GetInstance().CurSceneData.sceneType == SceneType.FactionCopyLogic||SteinSceneManager.GetInstance().CurSceneData.sceneType == SceneType.MarryParty)
                {
                    nextTime.text = string.Empty;
                }
                else
                {
                    nextTime.text = string.Empty;
                }
            }
        }
        // The end countdown label stays visible while time remains and is hidden once overTime
        // seconds have passed.
        if (leftCountTime > Time.realtimeSinceStartup - curLeftCountTime)
        {
            if (!leftTime.gameObject.activeSelf)
            {
                leftTime.gameObject.SetActive(true);
            }
            int iLeftTime = leftCountTime - Mathf.CeilToInt(Time.realtimeSinceStartup - curLeftCountTime);
            leftTime.text = CommonTools.ConvertToHMS(iLeftTime) + ManualLangCommon.GetString(395);
        }
        else
        {
            leftTime.gameObject.SetActive(false);
        }
    }
	
	private void HandleOnSceneLoadEvent( SceneLoadEventType eventType, float progress)
	{
		SelfClose();
	}
	
    public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch(widget.widgetGo.name)
		{
            case "remainBox":
				remainBox = (widget as SUILableWidget).lable;
				break;
			case "time":
                nextTime = (widget as SUILableWidget).lable;
				break;
            case "leftTime":
                leftTime = (widget as SUILableWidget).lable;
                break;
		}
	}

	protected override void ManualAssembleUI ()
	{
        base.ManualAssembleUI();
	}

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

    /// <summary>
    /// Removing a newly built delegate works because delegates with the same target and method
    /// compare equal.
    /// </summary>
    public override void OnStop(object param = null)
    {
        SceneViewObject.GetInstance().OnSceneLoadEvent -= new SceneLoadEventDele(this.HandleOnSceneLoadEvent);
    }
}
