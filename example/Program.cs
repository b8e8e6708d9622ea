/*
 * Runs a console chat client on NetworkingClient. It connects and waits on two events that the
 * connected and disconnected handlers set. Once connected, it sends a join packet and then one
 * chat packet per input line, until input ends or the link drops. Received chat packets are
 * printed, and every client event is logged to the console.
 */
using System;
using System.Threading;
using SensoryNetworking;

namespace Example
{
    // The game client's part: join, send each input line as chat, print the chat of others.
    // Usage: Example URL NAME VERSION, e.g. Example ws://localhost:8080/ Alice 1.0
    static class Program
    {
        static void Main(string[] args)
        {
            var connected = new ManualResetEvent(false);
            var disconnected = new ManualResetEvent(false);
            // Needs three arguments: args[0] here, and args[1] and args[2] in the join packet;
            // with fewer, this throws IndexOutOfRangeException. The 300 is the constructor
            // argument that the tests pass as an idle timeout.
            var client = new NetworkingClient(args[0], 300);

            client.OnConnectedEvent += (s, e) => { Console.WriteLine("Connected"); connected.Set(); };
            client.OnDisconnectedEvent += (s, e) => { Console.WriteLine("Disconnected"); disconnected.Set(); };
            client.OnInvalidVersion += (s, e) => Console.WriteLine("Invalid version");
            client.OnFailedToConnect += (s, e) => Console.WriteLine("Failed to connect");
            client.OnLogInfoEvent += (s, e) => Console.WriteLine("Info: " + e.Message);
            client.OnLogWarningEvent += (s, e) => Console.WriteLine("Warning: " + e.Message);
            client.OnLogErrorEvent += (s, e) => Console.WriteLine("Error: " + e.Message);
            client.OnPacketReceived += (s, p) =>
            {
                if (p.toClientPlayerChatPacket != null)
                    Console.WriteLine("{0}: {1}", p.toClientPlayerChatPacket.PlayerUID, p.toClientPlayerChatPacket.Text);
            };

            client.Connect();
            // WaitAny returns the index of the first handle set. Index 0 means connected, so the
            // join and chat run; index 1 means the link dropped first, and the program goes
            // straight to Dispose.
            if (WaitHandle.WaitAny(new WaitHandle[] { connected, disconnected }) == 0)
            {
                client.SendPacket(new Packet
                {
                    packetType = PacketTypes.toServerPlayerJoinPacket,
                    toServerPlayerJoinPacket = new ToServerPlayerJoinPacket { Name = args[1], AnimalTypeID = 0, RoomTypeID = 0, Position = new NetworkPosition(), ClientVersion = args[2], GemsCollected = 0, AnimalsUnlocked = 0 }
                });

                // Input is read on its own thread, so the program also ends when the server closes the link.
                new Thread(() =>
                {
                    string line;
                    // WaitOne(0) only polls, and it runs after ReadLine returns, so a drop during
                    // a blocked ReadLine is noticed only by the main thread's final wait.
                    while ((line = Console.ReadLine()) != null && !disconnected.WaitOne(0))
                    {
                        client.SendPacket(new Packet { packetType = PacketTypes.toServerChatPacket, toServerChatPacket = new ToServerChatPacket { Text = line } });
                    }
                    // Skipped once disconnected, because the tests show that Disconnect without a
                    // connection raises a warning; otherwise its disconnected event releases the
                    // main thread.
                    if (!disconnected.WaitOne(0)) client.Disconnect();
                }) { IsBackground = true }.Start();

                disconnected.WaitOne();
            }
            client.Dispose();
        }
    }
}
