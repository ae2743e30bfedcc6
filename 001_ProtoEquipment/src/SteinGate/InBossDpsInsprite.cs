/*
 * Shows a boss-DPS inspire panel filled from a C0492 response, with the remaining trigger count,
 * token value, buff text and a countdown label. OnStart fills the labels through RefreshInsprite.
 * While the screen is open it is registered with SDevidedUpdater, and each FrameUpdate rewrites
 * the countdown until it reaches zero; at that point it hides the label and unregisters.
 * OnClickInsprite only sends request 492, and the labels change only when RefreshInsprite is
 * called again with a new response.
 */
using UnityEngine;
using ProtoCommon;
using ProtoActivity;
using Albenor.Commons.Network;

namespace SteinGate
{
    public class InBossDpsInsprite : ASteinUIBase, ILFUpdateListener, IUpdateListener
    {
        private UILabel mValue;
        private UILabel mTimes;
        private UISprite mIcon;
        private UILabel mDes;
        private UILabel mLeftTime;

        /// <summary>
        /// Total countdown in whole seconds. GetLeftTime subtracts from it the seconds elapsed
        /// since mLeftStartTime.
        /// </summary>
        private int mLeftCountTime;
        /// <summary>
        /// Real-time timestamp taken on each RefreshInsprite, so the countdown starts again from
        /// mLeftCountTime whenever a new response is applied.
        /// </summary>
        private float mLeftStartTime = 0;
        C0492_ActivityDpsInspireRespMessage mMsg0492;
        public override void OnPostWidgetAssemble(WidgetBase widget)
        {
            base.OnPostWidgetAssemble(widget);
            switch (widget.widgetGo.name)
            {
                case "Value":
                    mValue = widget.widgetGo.GetComponent<UILabel>();
                    break;
                case "Times":
                    mTimes = widget.widgetGo.GetComponent<UILabel>();
                    break;
                case "Icon":
                    mIcon = widget.widgetGo.GetComponent<UISprite>();
                    break;
                case "Des":
                    mDes = widget.widgetGo.GetComponent<UILabel>();
                    break;
                case "LeftTime":
                    mLeftTime = widget.widgetGo.GetComponent<UILabel>();
                    break;
            }
        }

        public override void OnStart(object param = null)
        {
            RefreshInsprite(param);
            mLeftTime.gameObject.SetActive(true);
            // Hides the UI_IN_BOSSDPS screen while this one is open. OnStop shows it again, so the
            // two calls must stay paired.
            SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineBossDPS.MODULE_ID, XBModuleDefine.DefineBossDPS.UI_IN_BOSSDPS, false);
        }

        public override void OnOpenBegin()
        {

        }

        public override void OnOpenComplete()
        {
            base.OnOpenComplete();

            // Removing before adding means a second open does not add this listener on top of an
            // existing registration.
            SDevidedUpdater.RemoveUpdateListener(this);
            SDevidedUpdater.AddUpdateListener(this);
        }


        public override void OnCloseComplete()
        {
            base.OnCloseComplete();
            // Stops countdown ticks once the screen is closed. FrameUpdate also unregisters itself
            // when the time runs out.
            SDevidedUpdater.RemoveUpdateListener(this);
        }

        protected override void ManualAssembleUI()
        {
            base.ManualAssembleUI();


        }

        public override string DefaultLayer
        {
            get { return "main"; }
        }

        public override string Displayer
        {
            get { return "Main"; }
        }

        public override void OnStop(object param = null)
        {
            SteinModuleManager.GetInstance().HideOrShowUI(XBModuleDefine.DefineBossDPS.MODULE_ID, XBModuleDefine.DefineBossDPS.UI_IN_BOSSDPS, true);
        }
        public void OnClickInsprite()
        {
            // The request is sent with no fields set, under message id 492, the same id used to
            // fetch the notification.
            C0492_ActivityDpsInspireReqMessage mReqMsg = new C0492_ActivityDpsInspireReqMessage();
            Notification noti = GameServerHelper.GetInstance().GetMessage(492);
            noti.SetData(mReqMsg);
            GameServerHelper.GetInstance().SendMessage(noti);
        }

        public void RefreshInsprite(object param)
        {
            // A param that is not a C0492 response becomes null, and the next line then throws on
            // the dereference.
            C0492_ActivityDpsInspireRespMessage msg = param as C0492_ActivityDpsInspireRespMessage;
            // Shows remaining uses over the maximum: maxNum 5 and curNum 2 give "3/5".
            mTimes.text = string.Format("{0}/{1}", msg.triggerTimesItem.maxNum - msg.triggerTimesItem.curNum, msg.triggerTimesItem.maxNum);
            mValue.text = msg.triggerTimesItem.tokenValue.ToString();
            mDes.text = msg.buffDetail;
            mLeftStartTime = Time.realtimeSinceStartup;
            // Draws the countdown at once instead of waiting for the first updater tick.
            FrameUpdate(0);

        }

        int GetLeftTime
        {
            get
            {
                // Elapsed real seconds are floored, so with mLeftCountTime 90 and 2.7 s elapsed
                // the result is 90 - 2 = 88. The value reaches zero or below once the count has
                // run out.
                return mLeftCountTime - Mathf.FloorToInt(Time.realtimeSinceStartup - mLeftStartTime);
            }
        }

        public virtual void FrameUpdate(float deltaTime)
        {
            var lefttime = GetLeftTime;
            // Zero or less hides the label and drops the updater registration, so ticks stop until
            // OnOpenComplete registers the screen again.
            if (lefttime > 0)
            {
                mLeftTime.text = string.Format(ManualLangCommon.GetString(494), CommonTools.ConvertToHMS2(lefttime));
            }
            else
            {
                mLeftTime.gameObject.SetActive(false);
                SDevidedUpdater.RemoveUpdateListener(this);
            }
        }



    }
}
