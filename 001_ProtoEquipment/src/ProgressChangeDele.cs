/// <summary>
/// A loader's progress changed, from 0 to 1.
/// </summary>
public delegate void ProgressChangeDele(float progress);
