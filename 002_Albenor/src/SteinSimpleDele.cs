/// <summary>
/// Callback that takes no parameters and returns nothing.
/// </summary>
public delegate void SteinSimpleDele();
