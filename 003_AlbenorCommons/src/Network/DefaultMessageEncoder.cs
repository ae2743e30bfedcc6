/*
 * Frames each message with a big-endian length and header. It uses the 2-byte length form or the
 * 6-byte form depending on size, and it writes the whole frame under a lock so concurrent Encode
 * calls don't interleave.
 */
using System.IO;

namespace Albenor.Commons.Network
{
    /// <summary>
    /// Writes the frame that DefaultMessageDecoder reads: big-endian length header, then by
    /// default a type byte (0 notification, 1 request), the command id, the sequence and the body.
    /// </summary>
    public class DefaultMessageEncoder : IMessageEncoder
    {
        protected readonly object _lock = new object();
        protected long length;

        public virtual void Encode(IMessage message, Stream stream)
        {
            lock (_lock)
            {
                // A null body is sent as an empty one, which gives the smallest frame of 11 bytes.
                byte[] body = message.Buffer ?? new byte[0];
                length = 2 + 9 + body.Length;
                // Example: a 100-byte body gives length 111, written as 00 6F. A 70000-byte body
                // gives 70011, which is too big for 2 bytes, so a 0 marker goes out first and then
                // 70015, counting the 4 extra length bytes as the decoder expects.
                if (length < 65535)
                {
                    Write(stream, (ushort)length);
                }
                else
                {
                    Write(stream, (ushort)0);
                    Write(stream, (int)(length + 4));
                }
                stream.WriteByte((byte)(message is Notification ? 0 : 1));
                Write(stream, message.CommandId);
                Write(stream, message.Sequence);
                Write(stream, body, 0, body.Length);
            }
        }

        protected void Write(Stream stream, ushort value)
        {
            stream.WriteByte((byte)(value >> 8));
            stream.WriteByte((byte)value);
        }

        protected void Write(Stream stream, int value)
        {
            stream.WriteByte((byte)(value >> 24));
            stream.WriteByte((byte)(value >> 16));
            stream.WriteByte((byte)(value >> 8));
            stream.WriteByte((byte)value);
        }

        protected void Write(Stream stream, byte[] buffer, int offset, int count)
        {
            stream.Write(buffer, offset, count);
        }
    }
}
