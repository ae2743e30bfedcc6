using UnityEngine;

/// <summary>
/// Counts a shown number from one value to another over a short time, raising numericChangeEvt with
/// each value on the way and last with the target.
/// </summary>
public class NumericAnimHelper
{
    private const float DURATION = 1f;
    private const float STEP = 0.05f;

    public event SteinIntDele numericChangeEvt;

    private int mFrom;
    private int mTo;
    private SteinTimer mTimer;

    public void SetData(int from, int to)
    {
        mFrom = from;
        mTo = to;
    }

    public void PlayAnim()
    {
        if (mTimer == null)
        {
            mTimer = SteinTimer.GenerateCountDownTimer();
            mTimer.OnSteinTimerEvent += OnTimer;
        }
        mTimer.StartTimer(DURATION, STEP);
    }

    public void StopAnim()
    {
        if (mTimer != null)
        {
            mTimer.StopTimer();
        }
    }

    private void OnTimer(SteinTimerEvent eventType, params float[] paramArray)
    {
        if (eventType == SteinTimerEvent.End)
        {
            Raise(mTo);
        }
        else if (paramArray.Length > 0)
        {
            float done = 1f - Mathf.Clamp01(paramArray[0] / DURATION);
            Raise(mFrom + Mathf.RoundToInt((mTo - mFrom) * done));
        }
    }

    private void Raise(int value)
    {
        if (numericChangeEvt != null)
        {
            numericChangeEvt(value);
        }
    }
}
