/*
 * Confirm-or-cancel dialog that fills its widgets from an AlertData passed to OnStart.
 * OnPostWidgetAssemble must run first, because it captures the widgets by widget type and
 * GameObject name, and OnStart writes to them. When the alert has a positive duration, a countdown
 * timer rewrites the positive button text on each tick and presses the positive button when time
 * is up. Each button handler calls the matching AlertData callback with its Data and then closes
 * the dialog, and OnStop clears the data and detaches the timer.
 */
using System;
using System.Text;
using UnityEngine;

public class TwoBtnDialogUI : ADialogUIBase
{
    LableWidget mTitle;
    UILabel mContent;
    LableWidget mPositiveBtnText;
    LableWidget mNegtiveBtnText;
    GameObjectWidget consumeObj;
    UIIcon consumIcon;
    LableWidget consumeNumLbl;
    LableWidget showTipsLbl;
    GameObjectWidget confirmBtnObj;
    LableWidget showPositivBtnText;
    SteinTimer mTimer;

    public TwoBtnDialogUI()
        : base()
    { }


    /// <summary>
    /// Any duration above zero turns on the countdown, both for the initial button text and for the
    /// timer.
    /// </summary>
    bool AutoClose { get { return mAlertData.duration > 0; } }
    #region Overide
    public override void OnStart(object param = null)
    {
        // A param that is not an AlertData becomes null, which is only logged; the widget setup
        // below depends on AlertDataReady.
        mAlertData = param as AlertData;
        if (mAlertData == null)
        {
            SLog.Warnning(this, "Null alert data");
        }

        if (AlertDataReady())
        {
            if (!string.IsNullOrEmpty(mAlertData.title))
            {
                mTitle.Text = mAlertData.title;
            }
            else
            {
                // The title is cleared when empty, whereas the content and button labels keep
                // whatever text they already had.
                mTitle.Text = string.Empty;
            }

            if (!string.IsNullOrEmpty(mAlertData.content))
            {
                mContent.text = "[2A3439]" + mAlertData.content;
            }

            if (!string.IsNullOrEmpty(mAlertData.BtnName_Positive))
            {
                // With a countdown the label shows the button name followed by the remaining time
                // in brackets, and the timer ticks replace it from then on.
                if (AutoClose)
                {
                    StringBuilder timeSb = new StringBuilder();
                    timeSb.Append(mAlertData.BtnName_Positive).Append("(");
                    timeSb.Append(StringUtils.GetTimeStr(mAlertData.duration, false, false, false, true));
                    timeSb.Append(")");
                    mPositiveBtnText.Text = timeSb.ToString();
                }
                else
                {
                    mPositiveBtnText.Text = mAlertData.BtnName_Positive;
                }
            }

            if (!string.IsNullOrEmpty(mAlertData.BtnName_Negative))
            {
                mNegtiveBtnText.Text = mAlertData.BtnName_Negative;
            }

            if(mAlertData.consume!=null)
            {
                consumeObj.widgetGo.SetActive(true);
                consumIcon.IconID = mAlertData.consume.iconid;
                consumeNumLbl.Text = mAlertData.consume.consumeDes;
            }
            else
            {
                consumeObj.widgetGo.SetActive(false);
            }

            if(mAlertData.isShowTips)
            {
                // In tips mode the confirm button is hidden and the parent of the tips label is
                // shown, with the positive button name reused as the tip text.
                confirmBtnObj.widgetGo.SetActive(false);
                showTipsLbl.widgetGo.transform.parent.gameObject.SetActive(true);
                showTipsLbl.Text = mAlertData.BtnName_Positive;
            }
            else
            {
                confirmBtnObj.widgetGo.SetActive(true);
                showTipsLbl.widgetGo.transform.parent.gameObject.SetActive(false);
            }

            if (AutoClose)
            {
                // The timer is created once and reused: on a repeat OnStart it is stopped first,
                // and the handler is removed before being added so it is attached only once.
                if (mTimer == null)
                {
                    mTimer = SteinTimer.GenerateCountDownTimer();
                }
                else
                {
                    mTimer.StopTimer();
                }
                mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
                mTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
                mTimer.StartTimer(mAlertData.duration, 0);
            }
        }
    }

    public override void OnOpenBegin()
    {

    }

    void HandleOnSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        // A timer event that arrives after OnStop has cleared the data detaches this handler
        // instead of touching the widgets.
        if (mAlertData == null)
        {
            mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
            return;
        }

        if (eventType == SteinTimerEvent.Ticking)
        {
            StringBuilder timeSb = new StringBuilder();
            timeSb.Append(mAlertData.BtnName_Positive).Append("(");
            // The first array element is read as the remaining time shown in the label.
            timeSb.Append(StringUtils.GetTimeStr(paramArray[0], false, false, false, true));
            timeSb.Append(")");
            mPositiveBtnText.Text = timeSb.ToString();
        }
        else if (eventType == SteinTimerEvent.TimeUp)
        {
            StringBuilder timeSb = new StringBuilder();
            timeSb.Append(mAlertData.BtnName_Positive).Append("(");
            // At time up the label shows zero, and then the positive action fires, which also
            // closes the dialog.
            timeSb.Append(StringUtils.GetTimeStr(0, false, false, false, true));
            timeSb.Append(")");
            mPositiveBtnText.Text = timeSb.ToString();
            OnPositiveClick();
        }
    }

    public override void OnStop(object param = null)
    {
        if (mAlertData != null)
        {
            mAlertData = null;
        }
        
        if (mTimer != null)
        {
            // Detaching before stopping keeps any later timer event away from this dialog.
            mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
            mTimer.StopTimer();
        }
    }
    
    protected override void ManualAssembleUI()
    {

    }

    public override void OnPostWidgetAssemble(WidgetBase widget)
    {
        // Widgets are matched by widget type plus GameObject name, and OnStart uses these fields
        // without null checks, so each name listed here must exist in the layout.
        switch (widget.data.type)
        {
            case SteinUIWidgetType.Lable:
                switch (widget.widgetGo.name)
                {
                    case "title":
                        mTitle = widget as LableWidget;
                        break;
                    case "content":
                        // Ensure BoxCollider for resize
                        mContent = widget.widgetGo.GetComponent<UILabel>();
                        SteinGeneralUtils.EnsureComponent<BoxCollider>(widget.widgetGo);
                        mContent.autoResizeBoxCollider = true;
                        UIEventListener.Get(widget.widgetGo).onClick = OnContentClick;
                        break;
                    case "positive_text":
                        mPositiveBtnText = widget as LableWidget;
                        break;
                    case "negtive_text":
                        mNegtiveBtnText = widget as LableWidget;
                        break;
                    case "itemName":
                        consumeNumLbl = widget as LableWidget;
                        break;
                    case "showtips_text":
                        showTipsLbl = widget as LableWidget;
                        break;
                }
                break;
            default:
                switch (widget.widgetGo.name)
                {
                    case "icon":
                        // The icon is matched by name under any widget type except a label, and
                        // its UIIcon component is used directly.
                        consumIcon = widget.widgetGo.GetComponent<UIIcon>();
                        break;
                    case "consumItem":
                        consumeObj = widget as GameObjectWidget;
                        break;
                    case "confirmBtnObj":
                        confirmBtnObj = widget as GameObjectWidget;
                        break;
                }
                break;
        }
    }
    #endregion

    #region Event_Handlers
    public void OnPositiveClick()
    {
        // The callback runs before SelfClose, and SelfClose runs even when there is no callback or
        // no alert data.
        if (AlertDataReady() && mAlertData.OnBtnPositive != null)
        {
            mAlertData.OnBtnPositive(mAlertData.Data);
        }
        SelfClose();
    }

    public void OnNegtiveClick()
    {
        if (AlertDataReady() && mAlertData.OnBtnNegtive != null)
        {
            mAlertData.OnBtnNegtive(mAlertData.Data);
        }
        SelfClose();
    }

    public override void OnCloseComplete()
    {
        base.OnCloseComplete();
    }

    public void OnShowTipsClick()
    {
        SelfClose();
    }

    public void OnMaskClick()
    {
        // The OnMask callback runs whenever it is set, but the dialog closes only when
        // maskCancelable is true.
        if (AlertDataReady())
        {
            if (mAlertData.OnMask != null)
            {
                mAlertData.OnMask(mAlertData.Data);
            }

            if (mAlertData.maskCancelable)
            {
                SelfClose();
            }
        }
    }

    public void OnContentClick(GameObject pObj)
    {
        if (AlertDataReady() && mAlertData.OnContenClick != null)
        {
            // Uses the point of the last NGUI raycast hit to find the link under the click; a
            // click outside a link gives an empty string, and then nothing is called.
            String linkParam = mContent.GetUrlAtPosition(UICamera.lastHit.point);
            if (!string.IsNullOrEmpty(linkParam) && mAlertData.OnContenClick != null)
            {
                mAlertData.OnContenClick(linkParam);
            }
        }
    }
    #endregion
}
