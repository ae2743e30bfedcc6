/// <summary>
/// Raised when an organ (a scene mechanism) or one of its phases completes, successfully or not.
/// </summary>
public delegate void OrganComplete(OrganBase organ, bool bSuccess);
