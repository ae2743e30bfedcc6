/// <summary>
/// The result of a login through the auth server: whether it succeeded, the user, and the server's
/// message on failure.
/// </summary>
public delegate void HttpLoginResultDele(bool success, ClientUserData userData, string message);
