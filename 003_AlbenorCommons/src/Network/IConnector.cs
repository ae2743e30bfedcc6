/*
 * Declares a client connection whose operations finish asynchronously. Connecting, reconnecting
 * and resuming return IAsyncResult, a Request yields its Response, and incoming notifications,
 * handshakes, state changes and heartbeats arrive as events. Decoder and Encoder can be swapped to
 * change the wire format.
 */
using System.Security.Cryptography.X509Certificates;
using Albenor.Commons.Asynchronous;
using IAsyncResult = Albenor.Commons.Asynchronous.IAsyncResult;

namespace Albenor.Commons.Network
{
    /// <summary>
    /// A client connection to a server over TCP: requests with responses, notifications both
    /// ways, handed to the main thread.
    /// </summary>
    public interface IConnector
    {
        event MessageHandler MessageReceived;

        event HandshakeHandler Handshake;

        event StateChangedHandler StateChanged;

        event HeartbeatHandler Heartbeat;

        bool AutoReconnect { get; set; }

        Level LogLevel { get; set; }

        int HeartbeatInterval { get; set; }

        int Timeout { get; set; }

        bool Connected { get; }

        State ConnectionState { get; }

        IMessageDecoder Decoder { get; set; }

        IMessageEncoder Encoder { get; set; }

        void Secure(bool secure, string serverName, X509Certificate cert = null);

        IAsyncResult Connect(string hostname, int port, int timeout);

        IAsyncResult Reconnect(int tries = 1);

        void Disconnect();

        void Shutdown();

        void Pause();

        IAsyncResult Resume();

        IAsyncResult<Response> Request(Request request);

        IAsyncResult<Response> Request(Request request, int timeout);

        /// <summary>
        /// A Notification expects no answer, so this result carries no value, unlike the
        /// Response-typed result of Request.
        /// </summary>
        IAsyncResult Send(Notification notification);
    }
}
