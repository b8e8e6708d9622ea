// Stand-in for the game's server, which is not part of this code: a plain websocket-sharp server
// that follows GameSession's rules, so that NetworkingClient can be run and tested here.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Threading;
using WebSocketSharp.Server;

namespace GameServer
{
    public static class Program
    {
        // Usage: GameServer [PORT [VERSION]], defaults 8080 and 1.0; runs until stopped.
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            string version = args.Length > 1 ? args[1] : "1.0";

            Start(port, version);
            Console.WriteLine("Game server stand-in listening on ws://localhost:{0}/ (version {1})", port, version);
            Thread.Sleep(Timeout.Infinite);
        }

        public static WebSocketServer Start(int port, string version)
        {
            var joined = new ConcurrentDictionary<string, bool>();
            var server = new WebSocketServer(IPAddress.Loopback, port);
            server.AddWebSocketService<GameSession>("/", session =>
            {
                session.Version = version;
                session.Joined = joined;
            });
            server.Start();
            return server;
        }
    }
}
