/// <summary>
/// Raised by FXBase for each event of its effect view.
/// </summary>
public delegate void EffectEventDelegate(EffectViewEventType type, FXBase effect);
