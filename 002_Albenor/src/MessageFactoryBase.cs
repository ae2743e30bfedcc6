/// <summary>
/// Hands out and takes back pooled messages of type T, making each pool call under a lock on the
/// factory instance. Send messages also get InitAsSendMessage before they are returned.
/// </summary>
public class MessageFactoryBase<T> where T : MessageBase
{
    public MessageFactoryBase()
    {
    }

    public virtual T getSendMessage()
    {
        T msg;

        lock (this)
        {
            msg = SteinObjectPoolManager.GetFromPool<T>();
            msg.InitAsSendMessage();
        }

        return msg;
    }

    public virtual T getReciveMessage()
    {
        T msg;
        lock (this)
        {
            msg = SteinObjectPoolManager.GetFromPool<T>();
        }
        return msg;
    }

    public void PutToPool(T message)
    {
        lock (this)
        {
            SteinObjectPoolManager.PutToPool(message);
        }
    }
}
