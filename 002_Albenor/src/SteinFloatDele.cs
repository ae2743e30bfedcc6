/// <summary>
/// Callback that takes one float value and returns nothing.
/// </summary>
public delegate void SteinFloatDele(float value);
