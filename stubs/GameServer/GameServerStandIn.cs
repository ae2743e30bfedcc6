// Stand-in for the game's server and its login gateway (a plain stand-in, not the game's server rebuilt): one port on 127.0.0.1 answers the gateway's HTTP posts and the game's framed protobuf connections.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
    public class GameServerStandIn
    {
        /// <summary>The port that Assets/StreamingAssets/application.android.properties.txt names.</summary>
        public const int DefaultPort = 8600;

        private readonly ServerState state = new ServerState();
        private readonly List<TcpClient> clients = new List<TcpClient>();
        private TcpListener listener;
        private volatile bool running;

        public int Port { get; private set; }

        /// <summary>Listens on 127.0.0.1; port 0 takes any free port, read back from Port.</summary>
        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            state.Host = IPAddress.Loopback.ToString();
            state.Port = Port;
            running = true;
            Thread accept = new Thread(AcceptLoop);
            accept.IsBackground = true;
            accept.Name = "GameServerStandIn";
            accept.Start();
        }

        public void Stop()
        {
            running = false;
            if (listener != null)
                listener.Stop();
            lock (clients)
            {
                foreach (TcpClient client in clients)
                    client.Close();
                clients.Clear();
            }
        }

        private void AcceptLoop()
        {
            while (running)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    break;
                }
                lock (clients)
                    clients.Add(client);
                Thread serve = new Thread(() => Serve(client));
                serve.IsBackground = true;
                serve.Start();
            }
        }

        /// <summary>
        /// The first byte tells the two apart: an HTTP request line starts with a letter, a game
        /// frame with the high byte of its length, which is small.
        /// </summary>
        private void Serve(TcpClient client)
        {
            try
            {
                client.NoDelay = true;
                NetworkStream stream = client.GetStream();
                int first = stream.ReadByte();
                if (first < 0)
                    return;
                if (first >= 'A' && first <= 'Z')
                    new GatewayHttp(state).Serve(stream, (byte)first);
                else
                    new GameSession(state).Serve(stream, (byte)first);
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
            }
            catch (NullReferenceException)
            {
                // Mono: a client that Stop closed before it was served has no socket left.
            }
            finally
            {
                lock (clients)
                    clients.Remove(client);
                client.Close();
            }
        }
    }
}
