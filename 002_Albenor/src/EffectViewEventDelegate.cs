/// <summary>
/// An effect view reports an event; param is what it concerns (the collider it hit, ...).
/// </summary>
public delegate void EffectViewEventDelegate(EffectViewEventType type, object param);
