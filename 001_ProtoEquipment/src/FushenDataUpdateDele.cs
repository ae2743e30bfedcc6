/// <summary>
/// Raised by BrushManDataManager when a chip is slotted into or taken out of its grid.
/// </summary>
public delegate void FushenDataUpdateDele();
