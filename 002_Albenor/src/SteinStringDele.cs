/// <summary>
/// Callback that takes one string value and returns nothing.
/// </summary>
public delegate void SteinStringDele(string value);
