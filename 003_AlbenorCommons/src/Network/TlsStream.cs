/*
 * Adapts BouncyCastle's blocking TlsClientProtocol to a .NET Stream. Connect must complete the
 * handshake before Read, Write or Flush are used, since all three go through the protocol's
 * application-data stream. Seeking and length are unsupported. Disposing closes the TLS session
 * and, unless the inner stream is to be left open, disposes that stream too.
 */
using System.IO;
using Org.BouncyCastle.Crypto.Tls;
using Org.BouncyCastle.Security;

namespace Albenor.Commons.Network
{
    /// <summary>
    /// A TLS client stream over an open connection (BouncyCastle's TLS protocol); Connect runs the
    /// handshake, then reads and writes are encrypted.
    /// </summary>
    public class TlsStream : Stream
    {
        private readonly Stream inner;
        private readonly bool leaveInnerStreamOpen;
        private readonly TlsClientProtocol protocol;

        public TlsStream(Stream inner, bool leaveInnerStreamOpen)
        {
            this.inner = inner;
            this.leaveInnerStreamOpen = leaveInnerStreamOpen;
            // The protocol is built over the inner stream with its own SecureRandom and reads and
            // writes inner directly, in blocking mode.
            this.protocol = new TlsClientProtocol(inner, new SecureRandom());
        }

        public void Connect(TlsClient client)
        {
            // Blocks until the handshake ends. The client supplies the authentication, for example
            // DefaultTlsAuthentication.
            protocol.Connect(client);
        }

        public override bool CanRead { get { return true; } }

        public override bool CanSeek { get { return false; } }

        public override bool CanWrite { get { return true; } }

        public override long Length { get { throw new System.NotSupportedException(); } }

        public override long Position
        {
            get { throw new System.NotSupportedException(); }
            set { throw new System.NotSupportedException(); }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return protocol.Stream.Read(buffer, offset, count);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            protocol.Stream.Write(buffer, offset, count);
        }

        public override void Flush()
        {
            protocol.Stream.Flush();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new System.NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new System.NotSupportedException();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // IOException is swallowed because the peer may already have dropped the
                // connection, and disposal must still reach the inner stream.
                try { protocol.Close(); } catch (IOException) { }
                if (!leaveInnerStreamOpen)
                    inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
