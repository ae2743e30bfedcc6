/// <summary>
/// Takes the messages that an OfflineNetwork sends, in place of a server.
/// </summary>
public interface IOfflineMessageHandler
{
    void AcceptMessage(MessageBase message);
}
