// Stand-in for the game's server: the console start, on 127.0.0.1 at the port from argv or GAMESERVER_PORT.
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string text = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAMESERVER_PORT");
            int port = string.IsNullOrEmpty(text) ? GameServerStandIn.DefaultPort : int.Parse(text);
            GameServerStandIn server = new GameServerStandIn();
            server.Start(port);
            Console.WriteLine("Game server stand-in on 127.0.0.1:" + server.Port);
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            stop.WaitOne();
            server.Stop();
        }
    }
}
