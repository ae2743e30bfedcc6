/*
 * Text toast window that shows queued messages as labels that rise and fade. PopItem appends each
 * AlertData's content to a list, and Update shows the head item only once more than 0.5 seconds
 * have passed since the last one, so bursts are staggered. Each shown message takes a label from a
 * reuse pool or clones the template, places it 240 units below centre, fits the background to the
 * text, and starts a fade plus a move to the centre. When a move finishes, the oldest active label
 * goes back into the pool.
 */
using System.Collections.Generic;
using UnityEngine;

public class ToastDialogUI : ADialogUIBase
{
	private LableWidget mLable;
	private SteinTimer mTimer;
	private Vector3 pos;
	private TweenAlpha alp;
	private float lastTopPopTime;
	private const float LAST_TOP_INTERVAL_TIME = 0.5f;

	private struct toastQueueItem
	{
		public string str;
		public float nextTime;
	}

	private struct lableStruct
	{
		public GameObject lbl;
		public bool isShow;
	}

	private List<toastQueueItem> toastList = new List<toastQueueItem>();
	private Queue<lableStruct> unActiveLbl = new Queue<lableStruct>();
	private Queue<lableStruct> activeLbl = new Queue<lableStruct>();

	private bool AutoClose
	{
		get
		{
			return mAlertData.duration > 0;
		}
	}

	public override void OnStart(object param = null)
	{
		// The template label stays hidden; only the clones made in Update are shown.
		NGUITools.SetActive(mLable.widgetGo, false);
		if (param == null) return;
		if (param is AlertData)
		{
			PopItem(param);
		}
	}

	public void PopItem(object param)
	{
		if (param is AlertData)
		{
			mAlertData = param as AlertData;
			if (AutoClose)
			{
                if (mTimer == null)
                {
                    mTimer = SteinTimer.GenerateCountDownTimer();
                    mTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
                }
                mTimer.StartTimer(mAlertData.duration);
			}

			toastQueueItem item;
			item = new toastQueueItem();
			item.str = mAlertData.content;
			item.nextTime = LAST_TOP_INTERVAL_TIME;

			item.nextTime = LAST_TOP_INTERVAL_TIME;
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
			// Example: with a message shown at 10.0 s real time, the next waits until past 10.5 s,
			// so three queued messages appear about half a second apart.
			if (RealTime.time - lastTopPopTime >  toastList[0].nextTime)
			{
				toastQueueItem tItem = toastList[0];
				toastList.RemoveAt(0);
				lastTopPopTime = RealTime.time;
				lableStruct lbl;
				if (unActiveLbl.Count > 0)
				{
					lbl = unActiveLbl.Dequeue();
				}
				else
				{
                    lbl.lbl = Instantiate(mLable.widgetGo);
					lbl.isShow = true;
				}
				lbl.lbl.SetActive(true);
				lbl.lbl.transform.parent = gameObject.transform;
				lbl.lbl.transform.localPosition = Vector3.up * -240;
				lbl.lbl.transform.localScale = Vector3.one;
				UILabel ula = lbl.lbl.GetComponent<UILabel>();
				try
				{
					ula.text = tItem.str;
					ula.UpdateNGUIText();
					Bounds b = ula.CalculateBounds();
					// Background height is the text's bounding height rounded up plus 10, so a
					// 37.2-unit tall text gets a 48-unit background; any failure here is logged
					// and the label is still shown.
					ula.transform.Find("bg").GetComponent<UISprite>().height = 10 + Mathf.CeilToInt(b.size.y);
				}
				catch (System.Exception e)
				{
					Debug.LogError(e.ToString());
				}
				ula.alpha = 1;
				TweenAlpha tta = TweenAlpha.Begin(lbl.lbl, 1.5f, 0);
				if (lbl.lbl.transform.parent != null && lbl.lbl.transform.parent.GetComponent<TweenAlpha>() != null)
				{
					// If the window itself carries a TweenAlpha, its curve is copied so every
					// label fades the same way.
					tta.animationCurve = lbl.lbl.transform.parent.GetComponent<TweenAlpha>().animationCurve;
				}
				TweenPosition ttp = TweenPosition.Begin(lbl.lbl, mDurationTime, Vector3.zero);
				// Labels are recycled in start order: each finished move returns the oldest active
				// label to the pool.
				ttp.onFinished.Add(new EventDelegate(new EventDelegate.Callback(FinishAnim)));
				activeLbl.Enqueue(lbl);
			}
        }
	}

	public override void OnPostWidgetAssemble(WidgetBase widget)
	{
		if (widget.data.type == SteinUIWidgetType.Lable)
		{
			mLable = widget as LableWidget;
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
				// The move length comes from the most recently popped alert, not necessarily the
				// one being shown, and is 1 second when there is none.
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
		if (activeLbl.Count > 0)
		{
			unActiveLbl.Enqueue(activeLbl.Dequeue());
		}
	}
}
