using System;

namespace Albenor.Commons.Network
{
    /// <summary>
    /// The server refused the connection (e.g. in the handshake); a reconnect does not retry it.
    /// </summary>
    public class RejectionConnectionException : Exception
    {
        public RejectionConnectionException(string message) : base(message)
        {
        }
    }
}
