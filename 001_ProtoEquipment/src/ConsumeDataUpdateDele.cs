/// <summary>
/// Raised by BrushManDataManager when its consumable data changes.
/// </summary>
public delegate void ConsumeDataUpdateDele();
