/// <summary>
/// Handler of a SteinTimer's events; paramArray[0] is the time left (the full time on Start).
/// </summary>
public delegate void TimerEvent(SteinTimerEvent eventType, params float[] paramArray);
