/// <summary>
/// What a network reports through OnNetworkEvent besides messages.
/// </summary>
public enum NetworkEventType
{
    MissConnection,
    RegistErrorEvent,
}
