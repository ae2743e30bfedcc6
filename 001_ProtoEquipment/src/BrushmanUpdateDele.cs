/// <summary>
/// Raised by BrushManDataManager when its list of chips changes.
/// </summary>
public delegate void BrushmanUpdateDele();
