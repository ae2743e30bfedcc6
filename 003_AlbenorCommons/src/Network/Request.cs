namespace Albenor.Commons.Network
{
    /// <summary>
    /// A message that waits for the Response with the same sequence.
    /// </summary>
    public class Request : AbstractMessage
    {
        public Request(int commandId) : this(commandId, null)
        {
        }

        public Request(int commandId, byte[] buffer) : base(commandId, 0, buffer)
        {
        }
    }
}
