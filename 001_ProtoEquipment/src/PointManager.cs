/*
 * Tracks a regenerating point count with a maximum, adding one point each time a countdown timer
 * fires while the count is below the maximum. SetPoint, AddPoint and SetMax clamp the count
 * according to pointType. When the count is full they raise OnPointChange with Evt_Full; otherwise
 * they raise Evt_UpdatePoint and, if the timer is idle, raise Evt_Start and start a countdown.
 * Timer events come back through HandleOnSteinTimerEvent, which adds a point and forwards the
 * event to OnRecoverTimeEvent. Interval values are divided by 1000 before they are passed to
 * StartTimer.
 */
using UnityEngine;

public class PointManager
{
    public enum PointType
    {
        FullRestricted,         //限制在上限内
        AllowSetOverflow        //体力可以溢出满上限
    }

    public PointManager.PointType pointType;
    /// <summary>
    /// These codes are passed as the first argument to OnPointChange listeners.
    /// </summary>
    public const sbyte Evt_Start = 0;
    public const sbyte Evt_Full = 1;
    public const sbyte Evt_UpdatePoint = 2;
    protected int _defaultPointRegenerateInverval;//默认单点恢复间隔
    protected int _maxPoint;//最大仙influence
    protected int _pointRecoveryInterval;
    protected SteinTimer _regenerateTimer;
    protected int __pointNum;//当前仙influence

    private bool _isInit;
    private int mOldNum;

    /// <summary>
    /// pointType is left at FullRestricted unless it is set before Init. Init needs a nonzero
    /// interval because it divides by it.
    /// </summary>
    public PointManager(int inverval, int max)
    {
        _defaultPointRegenerateInverval = inverval;
        _maxPoint = max;

        _pointRecoveryInterval = _defaultPointRegenerateInverval;

        _regenerateTimer = SteinTimer.GenerateCountDownTimer();
        _regenerateTimer.OnSteinTimerEvent += HandleOnSteinTimerEvent;
    }

    //influence更新入口
    public event PointUpdateDele OnPointChange;

    protected void InvokePointChangeEvent(sbyte evt, int point)
    {
        if (OnPointChange != null)
            OnPointChange(evt, point);
    }

    public event TimerEvent OnRecoverTimeEvent;

    protected void InvokeTimerEvent(SteinTimerEvent eventType, params float[] paramArray)
    {
        if (OnRecoverTimeEvent != null)
            OnRecoverTimeEvent(eventType, paramArray);
    }

    /// <summary>
    /// When the maximum is 0 or less, the first value assigned becomes the maximum. For example,
    /// with max 0, SetPoint(5) makes the max 5.
    /// </summary>
    protected int _pointNum
    {
        get
        {
            return __pointNum;
        }
        set
        {
            __pointNum = value;

            if (_maxPoint <= 0)
                _maxPoint = __pointNum;
        }
    }

    /// <summary>
    /// Because the test is &gt;=, an overflowed count in AllowSetOverflow mode also counts as full.
    /// </summary>
    public bool IsFull { get { return Count >= _maxPoint; } }

    public int Count { get { return _pointNum; } }

    //设置初始值
    public void Init(long recoveryTime)
    {
        switch (pointType)
        {
            case PointType.FullRestricted:
                if (IsFull)
                {
                    SetPoint(_maxPoint, 0);
                }
                else
                {
                    // Example: interval 60000, recoveryTime 150000, count 2, max 5. That gives
                    // trialNumber 2 and lastTime 60000 - 30000 = 30000, so SetPoint(4, 30000) runs
                    // and starts the timer with 30.
                    int trialNumber = (int)(recoveryTime / _pointRecoveryInterval);
                    float lastTime = _pointRecoveryInterval - (int)recoveryTime % _pointRecoveryInterval;

                    SetPoint(Count + trialNumber, lastTime);
                }
                break;
            // In this mode, elapsed time adds no points; it only schedules the rest of the current
            // interval.
            case PointType.AllowSetOverflow:
                if (IsFull)
                {
                    SetPoint(Count, 0);
                }
                else
                {
                    float lastTime = _pointRecoveryInterval - (int)recoveryTime % _pointRecoveryInterval;
                    SetPoint(Count, lastTime);
                }
                break;
        }

        _isInit = true;
    }


    public void FrameUpdate(float delta)
    {
        if (!_isInit) { return; }
    }

    public void SetPoint(int point, float lastTime = 0)
    {
        mOldNum = _pointNum;
        _pointNum = point;

        switch (pointType)
        {
            case PointType.FullRestricted:
                _pointNum = Mathf.Clamp(_pointNum, 0, _maxPoint);
                break;
            case PointType.AllowSetOverflow:
                // Assigning the value back to itself leaves it unclamped, so the count may exceed
                // the maximum.
                _pointNum = Count;
                break;
        }

        if (IsFull)
        {
            OnFull(_pointNum);
        }
        else
        {
            InvokePointChangeEvent(Evt_UpdatePoint, _pointNum);

            // A negative lastTime suppresses starting the countdown, while 0 (see below) means a
            // full interval.
            if (!_regenerateTimer.IsCounting && lastTime >= 0)
            {
                InvokePointChangeEvent(Evt_Start, Count);
                float need = lastTime > 0 ? lastTime : _pointRecoveryInterval;
                _regenerateTimer.StartTimer(need / 1000f, 0);
            }
        }
    }

    /// <summary>
    /// Works like SetPoint but relative to the current count. TimeUp handling uses it with step 1
    /// or 0.
    /// </summary>
    protected void AddPoint(int step, float lastTime = 0)
    {
        _pointNum += step;

        switch (pointType)
        {
            case PointType.FullRestricted:
                _pointNum = Mathf.Clamp(_pointNum, 0, _maxPoint);
                break;
            case PointType.AllowSetOverflow:
                _pointNum = Count;
                break;
        }

        if (IsFull)
        {
            OnFull(_pointNum);
        }
        else
        {
            InvokePointChangeEvent(Evt_UpdatePoint, _pointNum);

            if (!_regenerateTimer.IsCounting && lastTime >= 0)
            {
                InvokePointChangeEvent(Evt_Start, Count);
                float need = lastTime > 0 ? lastTime : _pointRecoveryInterval;
                _regenerateTimer.StartTimer(need / 1000f, 0);
            }
        }
    }

    /// <summary>
    /// Raising the max above the count while the timer is idle starts a full countdown. Lowering it
    /// to the count or below raises Evt_Full, but only if the timer is counting.
    /// </summary>
    public void SetMax(int maxValue)
    {
        _maxPoint = maxValue;

        switch (pointType)
        {
            case PointType.FullRestricted:
                _pointNum = Mathf.Clamp(_pointNum, 0, _maxPoint);
                break;
            case PointType.AllowSetOverflow:
                _pointNum = Count;
                break;
        }

        if (IsFull && _regenerateTimer.IsCounting)
        {
            OnFull(_pointNum);
        }
        else if (!IsFull && !_regenerateTimer.IsCounting)
        {
            InvokePointChangeEvent(Evt_Start, Count);
            _regenerateTimer.StartTimer(_pointRecoveryInterval / 1000f, 0);
        }
    }

    //处理满时的逻辑
    private void OnFull(int point)
    {
        InvokePointChangeEvent(Evt_Full, point);

        // The timer's OnTimeUp is only called when a countdown is in progress.
        if (_regenerateTimer.IsCounting) { _regenerateTimer.OnTimeUp(); }
    }

    /// <summary>
    /// Only the stored field changes, so the new interval applies to countdowns started after this
    /// call.
    /// </summary>
    public void UpdateSkillPointRecoveryInterval(int newInterval)
    {
        _pointRecoveryInterval = newInterval;
    }

    private void HandleOnSteinTimerEvent(SteinTimerEvent eventType, float[] paramArray)
    {
        if (eventType == SteinTimerEvent.TimeUp)
        {
            // Firing while full, for example after the max was lowered, calls AddPoint(0, 0),
            // which takes the full path again without adding a point.
            if (IsFull)
            {
                AddPoint(0, 0);
            }
            else
            {
                AddPoint(1, 0);
            }
        }

        // Every timer event is forwarded, not only TimeUp.
        InvokeTimerEvent(eventType, paramArray);
    }

    public bool HaveEnoughPoint(int need)
    {
        return need <= Count;
    }

    /// <summary>
    /// Example: count 5 of max 5, UsePoint(2) calls SetPoint(3), which raises Evt_UpdatePoint and
    /// then Evt_Start, and starts a full-interval countdown if the timer was idle.
    /// </summary>
    public bool UsePoint(int need)
    {
        if (HaveEnoughPoint(need))
        {
            SetPoint(Count - need);
            return true;
        }
        return false;
    }
}
