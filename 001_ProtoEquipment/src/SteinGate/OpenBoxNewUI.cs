/*
 * Drives an in-activity chest tracker from a C4014 enter notify. It shows the player's progress
 * toward the layer target, three layer slots with the current one highlighted, counts of normal
 * and special chests, and two countdowns. OnStart keeps the notify in mMsg and draws everything.
 * RefreshMe, RefreshSpc and RefreshLeftBox take later notifies, write their values into mMsg and
 * redraw only the labels those values feed. Both countdowns run on SteinTimer objects created on
 * first use, whose tick events rewrite labels with the remaining seconds.
 */
using UnityEngine;
using ProtoCommon;
using ProtoActivity;
using Albenor.Commons.Network;


namespace SteinGate
{
	public class OpenBoxNewUI : ASteinUIBase
	{
        UILabel mTargetValue;
        UILabel mLeftBoxValue;
        UILabel mLastTime;
        GameObject mLeftObj;
        GameObject mRightObj;
        GameObject mLayer1;
        GameObject mLayer2;
        GameObject mLayer3;
        UILabel mLastLayerBoxCount;
        UILabel mCurLayerState;
        UIIcon mBoxIcon;

        /// <summary>
        /// Counts down to the activity end and feeds mLastTime.
        /// </summary>
        private SteinTimer m_pTimer;
        /// <summary>
        /// Counts down to the next chest refresh and feeds the second line of mLeftBoxValue.
        /// </summary>
        private SteinTimer m_pLeftBoxTimer;
        /// <summary>
        /// Stored notify that the Refresh methods update in place. They dereference it, so OnStart
        /// must run first.
        /// </summary>
        C4014_ActivityChestV2EnterNotifyMessage mMsg;
        public override void OnStart(object param = null)
        {
            mMsg =param as C4014_ActivityChestV2EnterNotifyMessage;
            // Shows the tips with progress, e.g. condComplete 4 and condTarget 10 give
            // "<tips>(4/10)".
            mTargetValue.text = string.Format("{0}({1}/{2})", mMsg.condTips, mMsg.condComplete, mMsg.condTarget);
            SetLeftBoxTimer();
            // Picks string 1096 only when on the last layer with the target reached; otherwise it
            // picks 1085.
            mCurLayerState.text = ManualLangCommon.GetString(mMsg.curLayer == mMsg.totalLayer && mMsg.condComplete == mMsg.condTarget ? 1096 : 1085);
            mBoxIcon.IconID = mMsg.chestIcon;
            mLastLayerBoxCount.text = string.Format(ManualLangCommon.GetString(1095), mMsg.specialChestName, mMsg.specialRemainChestNum);
            // All three slots are reset to the plain sprite and white text before one of them is
            // highlighted.
            mLayer1.GetComponent<UISprite>().spriteName = "tg_xzk";
            mLayer2.GetComponent<UISprite>().spriteName = "tg_xzk";
            mLayer3.GetComponent<UISprite>().spriteName = "tg_xzk";
            mLayer1.GetComponentInChildren<UILabel>().color = Color.white;
            mLayer2.GetComponentInChildren<UILabel>().color = Color.white;
            mLayer3.GetComponentInChildren<UILabel>().color = Color.white;
            
            // The slots show three consecutive layer numbers around the current one. Layer 1 gives
            // 1, 2, 3 with slot 1 lit; the last layer, e.g. 5, gives 3, 4, 5 with slot 3 lit; any
            // other, e.g. 3, gives 2, 3, 4 with slot 2 lit. This check comes first, so with
            // totalLayer 1 the first branch is taken.
            if (mMsg.curLayer == 1)
            {
                mLayer1.GetComponentInChildren<UILabel>().text = mMsg.curLayer+ManualLangCommon.GetString(808);
                mLayer2.GetComponentInChildren<UILabel>().text = (mMsg.curLayer + 1 )+ ManualLangCommon.GetString(808);
                mLayer3.GetComponentInChildren<UILabel>().text = (mMsg.curLayer + 2)+ ManualLangCommon.GetString(808);
                mLayer1.GetComponent<UISprite>().spriteName = "tg_xzkzpng";
                mLayer1.GetComponentInChildren<UILabel>().color = Color.yellow;

            }
            else if (mMsg.curLayer == mMsg.totalLayer)
            {
                mLayer1.GetComponentInChildren<UILabel>().text = (mMsg.curLayer - 2) + ManualLangCommon.GetString(808);
                mLayer2.GetComponentInChildren<UILabel>().text = (mMsg.curLayer - 1 )+ ManualLangCommon.GetString(808);
                mLayer3.GetComponentInChildren<UILabel>().text = mMsg.curLayer + ManualLangCommon.GetString(808);
                mLayer3.GetComponent<UISprite>().spriteName = "tg_xzkzpng";
                mLayer3.GetComponentInChildren<UILabel>().color = Color.yellow;
            }
            else
            {
                mLayer1.GetComponentInChildren<UILabel>().text = (mMsg.curLayer - 1 )+ ManualLangCommon.GetString(808);
                mLayer2.GetComponentInChildren<UILabel>().text = mMsg.curLayer + ManualLangCommon.GetString(808);
                mLayer3.GetComponentInChildren<UILabel>().text = (mMsg.curLayer + 1) + ManualLangCommon.GetString(808);
                mLayer2.GetComponent<UISprite>().spriteName = "tg_xzkzpng";
                mLayer2.GetComponentInChildren<UILabel>().color = Color.yellow;
            }
            SetTimer(mMsg.activityOverTime);
		}

        /// <summary>
        /// Starts or restarts the end countdown for nTime seconds. Zero or less only clears the
        /// label and leaves any existing timer as it is.
        /// </summary>
        public void SetTimer(float nTime)
        {
            if (nTime > 0f)
            {
                if (null == m_pTimer)
                {
                    m_pTimer = SteinTimer.GenerateCountDownTimer();
                }
                // Removing an equal delegate first keeps one subscription however often this runs,
                // since C# delegates with the same target and method compare equal.
                m_pTimer.OnSteinTimerEvent -= new TimerEvent(HandleOnTimerEvent);
                m_pTimer.OnSteinTimerEvent += new TimerEvent(HandleOnTimerEvent);
                m_pTimer.StartTimer(nTime);
                // The initial text rounds up, so 90.2 seconds shows as 91 seconds before the first
                // tick.
                mLastTime.text = ManualLangCommon.GetString(889) + string.Empty
                    + CommonTools.ConvertToHMS2(Mathf.CeilToInt(nTime));
            }
            else
            {
                mLastTime.text = string.Empty;
            }
        }

        public void SetLeftBoxTimer()
        {
            // The first line always shows the chest name and remaining count. The refresh
            // countdown is appended as a second line only when remainRefreshTime is positive.
            string text = string.Format(ManualLangCommon.GetString(1084), mMsg.chestName, mMsg.remainChestNum);
            if (mMsg.remainRefreshTime > 0)
            {
                if (null == m_pLeftBoxTimer)
                {
                    m_pLeftBoxTimer = SteinTimer.GenerateCountDownTimer();
                }
                m_pLeftBoxTimer.OnSteinTimerEvent -= new TimerEvent(HandleOnLeftBoxTimerEvent);
                m_pLeftBoxTimer.OnSteinTimerEvent += new TimerEvent(HandleOnLeftBoxTimerEvent);
                m_pLeftBoxTimer.StartTimer(mMsg.remainRefreshTime);
                // Formats with ConvertToHMS6 here, while the end countdown uses ConvertToHMS2.
                text = text + "\n" + string.Format(ManualLangCommon.GetString(24012), CommonTools.ConvertToHMS6(Mathf.CeilToInt(mMsg.remainRefreshTime)));

            }
            mLeftBoxValue.text = text;

        }

        /// <summary>
        /// paramArray[0] carries the remaining seconds on each tick. Completion clears the label
        /// and drops this handler.
        /// </summary>
        private void HandleOnTimerEvent(SteinTimerEvent eventType, float[] paramArray)
        {
            switch (eventType)
            {
                case SteinTimerEvent.TIMER_EVENT_TICK:
                    mLastTime.text = ManualLangCommon.GetString(889) + string.Empty
                    + CommonTools.ConvertToHMS2(Mathf.CeilToInt(paramArray[0]));
                    break;
                case SteinTimerEvent.TIMER_EVENT_COMPLETE:
                    mLastTime.text = string.Empty;
                    m_pTimer.OnSteinTimerEvent -= new TimerEvent(HandleOnTimerEvent);
                    break;
            }
        }
        /// <summary>
        /// Rebuilds both lines on each tick from the stored chest count. On completion only the
        /// first line stays, and the handler remains subscribed.
        /// </summary>
        private void HandleOnLeftBoxTimerEvent(SteinTimerEvent eventType, float[] paramArray)
        {
            switch (eventType)
            {
                case SteinTimerEvent.TIMER_EVENT_TICK:
                    string text = string.Format(ManualLangCommon.GetString(1084), mMsg.chestName, mMsg.remainChestNum);
                    text = text + "\n" + string.Format(ManualLangCommon.GetString(24012), CommonTools.ConvertToHMS6(Mathf.CeilToInt(paramArray[0])));
                    mLeftBoxValue.text = text;
                    break;
                case SteinTimerEvent.TIMER_EVENT_COMPLETE:
                    mLeftBoxValue.text = string.Format(ManualLangCommon.GetString(1084), mMsg.chestName, mMsg.remainChestNum);
                    break;
            }
        }

        public void RefreshMe(object pParam)
        {
            C4016_ActivityChestV2SelfNumNotifyMessage Msg = pParam as C4016_ActivityChestV2SelfNumNotifyMessage;
            // Writes into the stored notify so later redraws read the new count. The layer slots
            // are not redrawn.
            mMsg.condComplete = Msg.num;
            mTargetValue.text = string.Format("{0}({1}/{2})", mMsg.condTips, mMsg.condComplete, mMsg.condTarget);
            // Same rule as in OnStart: state 1096 needs both the last layer and the target met.
            mCurLayerState.text = ManualLangCommon.GetString(mMsg.curLayer == mMsg.totalLayer && mMsg.condComplete == mMsg.condTarget ? 1096 : 1085);
        }

        public void RefreshSpc(object pParam)
        {
            C4017_ActivityChestV2SpecialChestNotifyMessage Msg = pParam as C4017_ActivityChestV2SpecialChestNotifyMessage;
            // Only the special chest count changes; the name still comes from the enter notify.
            mMsg.specialRemainChestNum = Msg.specialChestNum;
            mLastLayerBoxCount.text = string.Format(ManualLangCommon.GetString(1095), mMsg.specialChestName, mMsg.specialRemainChestNum);
        }

        public void RefreshLeftBox(object pParam)
        {
            C0499_ActivityChestLeftNumNotifyMessage Msg = pParam as C0499_ActivityChestLeftNumNotifyMessage;
            mMsg.remainChestNum = Msg.num;
            // The new refresh time restarts the chest countdown through SetLeftBoxTimer, on the
            // same timer object.
            mMsg.remainRefreshTime = Msg.nextRefreshTime;
            SetLeftBoxTimer();
        }



        public override void OnOpenBegin()
		{

		}
		
		public override void OnOpenComplete()
		{
			base.OnOpenComplete();
		  
		}

        public override void OnPostWidgetAssemble(WidgetBase widget)
        {
            base.OnPostWidgetAssemble(widget);
            switch (widget.widgetGo.name)
            {
                case "targetValue":
                    mTargetValue = widget.widgetGo.GetComponent<UILabel>();
                    break;
                case "Rank":
                    // The click sends an empty request under message id 4015.
                    UIEventListener.Get(widget.widgetGo).onClick =
                        delegate(GameObject o)
                        { 
                            C4015_ActivityChestV2RankReqMessage Msg = new C4015_ActivityChestV2RankReqMessage();
                            Notification noti = GameServerHelper.GetInstance().GetMessage(4015);
                            noti.SetData(Msg);
                            GameServerHelper.GetInstance().SendMessage(noti);
                        };
                    break;
                case "LeftBoxValue":
                    mLeftBoxValue = widget.widgetGo.GetComponent<UILabel>();
                    break;
                case "lastTime":
                    mLastTime = widget.widgetGo.GetComponent<UILabel>();
                    break;
                case "Left":
                    mLeftObj = widget.widgetGo;
                    break;
                case "Right":
                    mRightObj = widget.widgetGo;
                    break;
                case "LastLayerBoxCount":
                    mLastLayerBoxCount = widget.widgetGo.GetComponent<UILabel>();
                    break;
                case "layer1":
                    mLayer1 = widget.widgetGo;
                    break;
                case "layer2":
                    mLayer2 = widget.widgetGo;
                    break;
                case "layer3":
                    mLayer3 = widget.widgetGo;
                    break;
                case "CurLayerState":
                    mCurLayerState = widget.widgetGo.GetComponent<UILabel>();
                    break;
                case "BoxIcon":
                    mBoxIcon = widget.widgetGo.GetComponent<UIIcon>();
                    break;

            }
        }

        protected override void ManualAssembleUI()
        {
            base.ManualAssembleUI();
        }
		
		public override string DefaultLayer
		{
			get { return "under_main"; }
		}
		
		public override string Displayer
		{
			get { return "Main"; }
		}
		
		public override void OnStop(object param = null)
		{
            // These fields are not cleared, so a later OnStart reuses the same timers and
            // subscribes again.
            if (m_pTimer != null)
            {
                m_pTimer.OnSteinTimerEvent -= new TimerEvent(HandleOnTimerEvent);
                m_pTimer.StopTimer();
            }
            if (m_pLeftBoxTimer != null)
            {
                m_pLeftBoxTimer.OnSteinTimerEvent -= new TimerEvent(HandleOnLeftBoxTimerEvent);
                m_pLeftBoxTimer.StopTimer();
            }
        }

    }
}
