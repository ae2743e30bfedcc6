using System.IO;

namespace Albenor.Commons.Network
{
    public interface IMessageDecoder
    {
        /// <summary>
        /// Reads one whole message from the stream.
        /// </summary>
        IMessage Decode(Stream stream);
    }
}
