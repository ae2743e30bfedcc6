/*
 * Common base of requests, responses and notifications. CommandId is fixed at construction, while
 * Sequence and Buffer stay settable afterwards. ToString reports a null Buffer as length 0.
 */
namespace Albenor.Commons.Network
{
    public abstract class AbstractMessage : IMessage
    {
        protected AbstractMessage(int commandId, int sequence, byte[] buffer)
        {
            CommandId = commandId;
            Sequence = sequence;
            Buffer = buffer;
        }

        public int CommandId { get; private set; }

        public int Sequence { get; set; }

        public byte[] Buffer { get; set; }

        public override string ToString()
        {
            return string.Format("{0}[CommandId:{1},Sequence:{2},Length:{3}]", GetType().Name, CommandId, Sequence, Buffer == null ? 0 : Buffer.Length);
        }
    }
}
