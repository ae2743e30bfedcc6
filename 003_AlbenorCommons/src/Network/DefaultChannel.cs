/*
 * Binds one stream to a codec pair. Encoded output collects in a buffer of
 * DefaultConnector.SEND_BUFFER_SIZE and reaches the stream only on Flush, while Read bypasses that
 * buffer and decodes from the raw stream.
 */
using System.IO;

namespace Albenor.Commons.Network
{
    /// <summary>
    /// Writes through a buffer, flushed to the stream on Flush; reads straight from the stream.
    /// </summary>
    public class DefaultChannel : IChannel
    {
        private readonly Stream stream;
        private readonly BufferedStream output;
        private readonly IMessageDecoder decoder;
        private readonly IMessageEncoder encoder;

        public DefaultChannel(Stream stream, IMessageDecoder decoder, IMessageEncoder encoder)
        {
            this.stream = stream;
            this.output = new BufferedStream(stream, DefaultConnector.SEND_BUFFER_SIZE);
            this.decoder = decoder;
            this.encoder = encoder;
        }

        public void Write(IMessage message)
        {
            // Write and Flush lock the same buffer, so two threads never interleave one message's
            // bytes with another message or with a flush.
            lock (output)
            {
                encoder.Encode(message, output);
            }
        }

        public void Flush()
        {
            lock (output)
            {
                output.Flush();
            }
        }

        public IMessage Read()
        {
            return decoder.Decode(stream);
        }

        /// <summary>
        /// Closes the stream without flushing output, so call Flush first if buffered writes must
        /// still go out.
        /// </summary>
        public void Close()
        {
            stream.Close();
        }
    }
}
