/// <summary>
/// Callback with one bool; IPending raises it when its busy state may change.
/// </summary>
public delegate void SteinBoolDele(bool param);
