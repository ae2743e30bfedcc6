namespace Albenor.Commons.Network
{
    /// <summary>
    /// A connection's message stream: writes and reads whole messages through its codec.
    /// </summary>
    public interface IChannel
    {
        void Write(IMessage message);

        void Flush();

        /// <summary>
        /// Blocks until a whole message has arrived.
        /// </summary>
        IMessage Read();

        void Close();
    }
}
