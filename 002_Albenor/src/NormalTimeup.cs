/*
 * A countdown based on real time since startup: Setup records the start moment and the duration,
 * and LeftTime subtracts the elapsed seconds from that duration.
 */
using UnityEngine;


public class NormalTimeup : ITimerTimeupHandler
{
    private float _left;
    private float _startTime;

    public float LeftTime
    {
        get
        {
            return _left - (Time.realtimeSinceStartup - _startTime);
        }
    }

    public void Setup(float duration)
    {
        // A non-positive duration is only logged, and setup still goes ahead, so IsTimeup reports
        // true at once.
        if (duration <= 0)
        {
            Debug.LogError("duration time is error"+duration);
        }
        _startTime = Time.realtimeSinceStartup;
        _left = duration;
    }

    public void Extend(float extention)
    {

    }
    public bool IsTimeup(float delta)
    {
        return LeftTime <= 0;
    }
}
