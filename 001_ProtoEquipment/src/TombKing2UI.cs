/*
 * In-fight overlay that shows the player's rank, score and remaining time from a rank notify,
 * keeps the time label updated with a count-down timer, and offers a button that requests the full
 * ranking from the server.
 */
using UnityEngine;
using System;
using LormeZa;
using Albenor.Commons;
using Object = UnityEngine.Object;
using Albenor.Commons.Network;
public class TombKing2UI : ASteinUIBase
{
	public override string DefaultLayer {
		get { return "under_main"; }
	}
	public override string Displayer {
		get { return "Main"; }
	}

	/// <summary>
	/// 本UI是否全屏显示。全屏显示为true，反之为false
	/// </summary>	
	public override bool FullScreen {
		get { return false; }
	}
	
	private UILabel mRankLbl;
	private UILabel mPointLbl;
	private UILabel mTimeLbl;
	private SteinTimer mSteinTimer;

	public override void OnStart(object param = null)
	{
		if(param == null)
			return;
		
		ProtoMelee.C0285_MeleeRankNotifyMessage tRankNotifyMsg = param as ProtoMelee.C0285_MeleeRankNotifyMessage;
		
		mRankLbl.text = tRankNotifyMsg.rank.ToString();
		mPointLbl.text = tRankNotifyMsg.score.ToString();
		// The first text uses ConvertToHMS; later ticks write ConvertToMinSec of the remaining
		// value.
		mTimeLbl.text = CommonTools.ConvertToHMS(tRankNotifyMsg.remainTime);
		
		if (mSteinTimer == null)
		{
			mSteinTimer = SteinTimer.GenerateCountDownTimer();
			mSteinTimer.OnSteinTimerEvent += new TimerEvent(this.HandleOnSteinTimerEvent);
		}
		// Each new notify restarts the countdown from its remainTime, while the handler is
		// attached only once.
		mSteinTimer.StartTimer(tRankNotifyMsg.remainTime, 1);
	}

	/// <summary>
	/// Ignores events that carry no value and writes nothing when the label is null.
	/// </summary>
	private void HandleOnSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
	{
		if (paramArray != null && paramArray.Length > 0 && mTimeLbl != null)
		{
			mTimeLbl.text = CommonTools.ConvertToMinSec((int)(paramArray[0]));
		}
	}

	public override void OnOpenBegin()
	{

	}

	public override void OnOpenComplete()
	{
		base.OnOpenComplete();
	}

	public override void OnStop(object param = null)
	{
	}
	
	protected override void ManualAssembleUI()
	{
		base.ManualAssembleUI();
	}
	
	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		base.OnPostWidgetAssemble(widget);
		switch (widget.widgetGo.name) {
			case "RankingLabel":
				mRankLbl = (widget as SUILableWidget).lable;
				break;
			case "PointLabel":
				mPointLbl = (widget as SUILableWidget).lable;
				break;
			case "TimeLabel":
				mTimeLbl = (widget as SUILableWidget).lable;
				break;
		}
	}

	/// <summary>
	/// Sends an empty C0286_MeleeRankReqMessage under id 286; this panel does not handle the reply.
	/// </summary>
	public void OnRankingBtnClick()
	{
		//向服务器请求排行榜信息
		ProtoMelee.C0286_MeleeRankReqMessage tReqMsg = new ProtoMelee.C0286_MeleeRankReqMessage();
		Notification tNoti = GameServerHelper.GetInstance().GetMessage(286);
		tNoti.SetData<ProtoMelee.C0286_MeleeRankReqMessage>(tReqMsg);
		GameServerHelper.GetInstance().SendMessage(tNoti);
	}
}
