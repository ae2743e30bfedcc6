/// <summary>
/// The kind of network NetworkConfig.GetNetwork makes; the login server (AUTH_NETWORK) is reached
/// over SimpleWWW.
/// </summary>
public enum NetworkType
{
    TcpMessage,
    WWWMessage,
    HttpMessage,
    OfflineMessage,
    SimpleWWW,

    AUTH_NETWORK = SimpleWWW,
}
