using System;
using System.IO;

namespace Albenor.Commons.Network
{
    /// <summary>
    /// Reads the frame: a 2-byte big-endian length that counts itself (0 means a 4-byte length
    /// follows, counting the 6 header bytes), then by default a type byte (0 notification,
    /// 1 response), the command id (int32), the sequence (int32) and the body.
    /// </summary>
    public class DefaultMessageDecoder : IMessageDecoder
    {
        protected readonly object _lock = new object();
        protected long length;
        protected int headerLength;

        public virtual IMessage Decode(Stream stream)
        {
            lock (_lock)
            {
                length = ReadUInt16(stream);
                headerLength = 2;
                if (length == 0)
                {
                    length = ReadInt32(stream);
                    headerLength = 6;
                }
                if (length < headerLength + 9)
                {
                    throw new IOException("Bad message length:" + length);
                }
                int type = ReadByte(stream);
                int commandId = ReadInt32(stream);
                int sequence = ReadInt32(stream);
                byte[] buffer = new byte[length - headerLength - 9];
                if (Read(stream, buffer, 0, buffer.Length) != buffer.Length)
                {
                    throw new IOException("The stream ended inside a message.");
                }
                if (type == 0)
                {
                    return new Notification(commandId, buffer);
                }
                return new Response(commandId, sequence, buffer);
            }
        }

        /// <summary>
        /// Reads until count bytes have come or the stream ends; returns how many came.
        /// </summary>
        protected int Read(Stream stream, byte[] buffer, int offset, int count)
        {
            int total = 0;
            while (total < count)
            {
                int n = stream.Read(buffer, offset + total, count - total);
                if (n <= 0)
                {
                    break;
                }
                total += n;
            }
            return total;
        }

        private byte[] ReadFully(Stream stream, int count)
        {
            byte[] bytes = new byte[count];
            if (Read(stream, bytes, 0, count) != count)
            {
                throw new EndOfStreamException("The connection was closed.");
            }
            return bytes;
        }

        protected int ReadByte(Stream stream)
        {
            return ReadFully(stream, 1)[0];
        }

        protected ushort ReadUInt16(Stream stream)
        {
            byte[] b = ReadFully(stream, 2);
            return (ushort)((b[0] << 8) | b[1]);
        }

        protected int ReadInt32(Stream stream)
        {
            byte[] b = ReadFully(stream, 4);
            return (b[0] << 24) | (b[1] << 16) | (b[2] << 8) | b[3];
        }
    }
}
