/*
 * Sprite toast window that floats experience or money labels upward while fading them. PopItem
 * copies each ToastSpriteData's type, text and extra text into a list, and Update shows the head
 * item only once more than 0.4 seconds have passed since the last one. Type 1 clones the
 * experience template and fills its Extra child label; any other type clones the money template.
 * Each clone starts at (230, 0), moves to (230, 200) and fades out over 1.5 seconds, and each
 * finished move returns the oldest active entry to the pool, whose object is destroyed when that
 * entry is next taken.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class ToastSpriteUI : ADialogUIBase
{
    private UILabel mExpLabel;
    private UILabel mMoneyLabel;
	private SteinTimer mTimer;
	private Vector3 pos;
	private TweenAlpha alp;
	private float lastTopPopTime;
	private const float LAST_TOP_INTERVAL_TIME = 0.5f;

	private struct ToastQueueItem
	{
        public int type;
		public string str;
        public string extra;
		public float nextTime;
	}

	private struct LableStruct
	{
		public GameObject lbl;
		public bool isShow;
	}

    private List<ToastQueueItem> toastList = new List<ToastQueueItem>();
    private Queue<LableStruct> unActiveLbl = new Queue<LableStruct>();
    private Queue<LableStruct> activeLbl = new Queue<LableStruct>();

    private bool AutoClose
	{
		get
		{
			// Always true, so every PopItem restarts the countdown with that toast's duration.
			return true;
		}
	}

	public override void OnStart(object param = null)
	{
        // Both templates stay hidden; only their clones are shown.
        NGUITools.SetActive(mExpLabel.gameObject, false);
        NGUITools.SetActive(mMoneyLabel.gameObject, false);
		if (param == null) return;
		if (param is ToastSpriteData)
		{
			PopItem(param);
		}
	}

	public void PopItem(object param)
	{
	    if (param is ToastSpriteData)
		{
            // This local hides the inherited field of the same name, so PopItem never sets the
            // window's own alert data.
            ToastSpriteData mAlertData = param as ToastSpriteData;
			if (AutoClose)
			{
                if (mTimer == null)
                {
                    mTimer = SteinTimer.GenerateCountDownTimer();
                    mTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
                }
                mTimer.StartTimer(mAlertData.mDuration);
			}

			ToastQueueItem item;
			item = new ToastQueueItem();
            item.type = mAlertData.mType;
			item.str = mAlertData.mContent;
            item.extra = mAlertData.mExtra;
			// Example: with a toast shown at 5.0 s, the next appears only after 5.4 s, so queued
			// toasts come about 0.4 s apart.
			item.nextTime = 0.4f;
			toastList.Add(item);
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
        if (mAlertData != null)
        {
            mAlertData = null;
        }
        if(mTimer != null)
        {
            mTimer.OnSteinTimerEvent -= HandleOnSteinTimerEvent;
            mTimer = null;
        }

	}

	public void Update()
	{
        if (toastList.Count > 0)
        {
			if (RealTime.time - lastTopPopTime >  toastList[0].nextTime)
			{
                ToastQueueItem tItem = toastList[0];
				toastList.RemoveAt(0);
				lastTopPopTime = RealTime.time;
				LableStruct lbl;
				if (unActiveLbl.Count > 0)
				{
					lbl = unActiveLbl.Dequeue();
					Destroy(lbl.lbl);
				}
				else
				{
					lbl.isShow = true;
				}
                // A new clone is made on every pop-up, even when a pooled entry was taken, so the
                // entry's old object is destroyed and replaced, not reused.
                lbl.lbl = Instantiate(tItem.type == 1 ? 
                    mExpLabel.gameObject : mMoneyLabel.gameObject);
				lbl.lbl.SetActive(true);
				lbl.lbl.transform.parent = gameObject.transform;
                lbl.lbl.transform.localPosition = new Vector3(230,0,0);
				lbl.lbl.transform.localScale = Vector3.one;
				UILabel ula = lbl.lbl.GetComponent<UILabel>();
				try
				{
					ula.text = tItem.str;
                    if (tItem.type == 1)
                    {
                        // A missing Extra child or any other exception here is logged, and the
                        // label is still shown and animated.
                        UILabel exla = ula.transform.Find("Extra").GetComponent<UILabel>();
                        if (!string.IsNullOrEmpty(tItem.extra))
                        {
                            exla.text = tItem.extra;
                        }
                        else
                        {
                            exla.text = String.Empty;
                        }
                    }
				}
				catch (System.Exception e)
				{
					Debug.LogError(e.ToString());
				}
				ula.alpha = 1;
				TweenAlpha tta = TweenAlpha.Begin(lbl.lbl, 1.5f, 0);
				if (lbl.lbl.transform.parent != null && lbl.lbl.transform.parent.GetComponent<TweenAlpha>() != null)
				{
					// If the window itself carries a TweenAlpha, its curve is copied so each label
					// fades the same way.
					tta.animationCurve = lbl.lbl.transform.parent.GetComponent<TweenAlpha>().animationCurve;
				}
                TweenPosition ttp = TweenPosition.Begin(lbl.lbl, 1.5f, new Vector3(230, 200, 0));
				ttp.onFinished.Add(new EventDelegate(new EventDelegate.Callback(FinishAnim)));
				activeLbl.Enqueue(lbl);
			}
        }
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
        // Widgets are matched by object name alone, whatever their widget type, and the UILabel
        // component is taken from each.
        switch (widget.widgetGo.name)
        {
            case "ExpLabel":
                mExpLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
            case "MoneyLabel":
                mMoneyLabel = widget.widgetGo.GetComponent<UILabel>();
                break;
        }
	}

	private void HandleOnSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
	{
	}

	float mDurationTime
	{
		get
		{
			if (mAlertData == null)
			{
				return 1;
			}
			return mAlertData.duration;
		}
	}

	private void PlayUIAnim()
	{
	}

	private void FinishAnim()
	{
		// Entries are recycled in start order: each finished move moves the oldest active entry
		// into the pool.
		if (activeLbl.Count > 0)
		{
			unActiveLbl.Enqueue(activeLbl.Dequeue());
		}
	}
}
