namespace Albenor.Commons.Network
{
    public interface IMessage
    {
        int CommandId { get; }

        /// <summary>
        /// Matches a response to its request.
        /// </summary>
        int Sequence { get; set; }

        /// <summary>
        /// The encoded body.
        /// </summary>
        byte[] Buffer { get; set; }
    }
}
