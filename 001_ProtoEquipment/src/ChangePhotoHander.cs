/// <summary>
/// Raised by ZoneEventListener when the role's zone photo changes.
/// </summary>
public delegate void ChangePhotoHander();
