/// <summary>
/// Offered each received message by AbstractNetwork; true when it took the message.
/// </summary>
public interface IMessageListener
{
    bool OnMessage(MessageBase message);
}
