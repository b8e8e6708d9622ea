/*
 * Runs NetworkingClient against the GameServer server, which the constructor starts on a fresh
 * loopback port and Dispose stops. xUnit makes a new instance per test, so no two tests share a
 * server or its joined set. Each client sits in the Client wrapper, which queues every event as a
 * string and every packet, so a test can assert the exact order of one client's events. A separate
 * server running Junk checks how unexpected frames are reported.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SensoryNetworking;
using WebSocketSharp.Server;
using Xunit;

namespace SensoryNetworking.Tests
{
    public class NetworkingClientTests : IDisposable
    {
        // A NetworkingClient with every event subscribed, as a game client holds it.
        sealed class Client : IDisposable
        {
            public readonly NetworkingClient Net;
            /// <summary>
            /// Events from one client queue in the order they are raised. The error handler adds no
            /// message, so tests depend only on an error being reported.
            /// </summary>
            readonly BlockingCollection<string> events = new BlockingCollection<string>();
            readonly BlockingCollection<Packet> packets = new BlockingCollection<Packet>();

            public Client(string url, int idleTimeout = 100)
            {
                Net = new NetworkingClient(url, idleTimeout);
                Net.OnConnectedEvent += (s, e) => events.Add("connected");
                Net.OnDisconnectedEvent += (s, e) => events.Add("disconnected");
                Net.OnInvalidVersion += (s, e) => events.Add("invalid version");
                Net.OnFailedToConnect += (s, e) => events.Add("failed to connect");
                Net.OnLogInfoEvent += (s, e) => events.Add("info: " + e.Message);
                Net.OnLogWarningEvent += (s, e) => events.Add("warning: " + e.Message);
                Net.OnLogErrorEvent += (s, e) => events.Add("error");
                Net.OnPacketReceived += (s, p) => packets.Add(p);
            }

            /// <summary>
            /// Waits up to 10 seconds. On timeout, Next returns "timeout", which fails the
            /// assertion it feeds, and NextPacket returns null, which fails at the first member
            /// access instead of hanging the test.
            /// </summary>
            public string Next() => events.TryTake(out var e, 10000) ? e : "timeout";
            public Packet NextPacket() => packets.TryTake(out var p, 10000) ? p : null;
            /// <summary>
            /// Only a snapshot of the queue, so it proves silence only after a wait, such as the
            /// 1.5 second sleep in the idle test.
            /// </summary>
            public bool Quiet => events.Count == 0;

            /// <summary>
            /// Requires connected to be the first event, so later Next calls start after the
            /// connection. It returns this, so a using statement can create and connect a client in
            /// one expression.
            /// </summary>
            public Client Connected()
            {
                Net.Connect();
                Assert.Equal("connected", Next());
                return this;
            }

            /// <summary>
            /// The default version matches the 1.0 the constructor gives the server. The distinct
            /// values 2, 3 (as z), 4 and 5 let the joined packet's check tell the fields apart.
            /// </summary>
            public void Join(string version = "1.0") => Net.SendPacket(new Packet
            {
                packetType = PacketTypes.toServerPlayerJoinPacket,
                toServerPlayerJoinPacket = new ToServerPlayerJoinPacket { Name = "Bo", AnimalTypeID = 2, RoomTypeID = 1, Position = new NetworkPosition { x = 1, y = 2, z = 3 }, ClientVersion = version, GemsCollected = 4, AnimalsUnlocked = 5 }
            });

            public void Chat(string text) => Net.SendPacket(new Packet { packetType = PacketTypes.toServerChatPacket, toServerChatPacket = new ToServerChatPacket { Text = text } });

            public void Dispose() => Net.Dispose();
        }

        // A server that sends a text frame, then a binary frame that is no Packet.
        class Junk : WebSocketBehavior
        {
            protected override void OnOpen()
            {
                Send("hello");
                Send(new byte[] { 0xFF });
            }
        }

        readonly int port = FreePort();
        readonly WebSocketServer server;
        string Url => "ws://localhost:" + port + "/";

        public NetworkingClientTests()
        {
            server = GameServer.Program.Start(port, "1.0");
        }

        public void Dispose() => server.Stop();

        /// <summary>
        /// Binding port 0 lets the system pick a free port, which is read from the endpoint and
        /// then released so a server can bind it.
        /// </summary>
        static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void TwoClientsJoinAndSeeEachOthersRequestsAndLeaving()
        {
            using (var first = new Client(Url).Connected())
            {
                first.Join();
                // The test expects, as the next event after the join, the info log naming the
                // received packet type.
                Assert.Equal("info: Message Received: toClientPlayerJoinSuccessPacket", first.Next());
                Assert.True(first.NextPacket().toClientPlayerJoinSuccessPacket.Success);

                string uid;
                using (var second = new Client(Url).Connected())
                {
                    second.Join();
                    Assert.True(second.NextPacket().toClientPlayerJoinSuccessPacket.Success);

                    // The first client learns of the second only through this joined packet. Its
                    // PlayerUID is kept to match the chat, the emote and the leaving that follow.
                    var joined = first.NextPacket();
                    Assert.Equal(PacketTypes.toClientPlayerJoinedPacket, joined.packetType);
                    Assert.Equal(new object[] { "Bo", 2, 3f, 4, 5 }, new object[] { joined.toClientPlayerJoinedPacket.Name, joined.toClientPlayerJoinedPacket.AnimalTypeID, joined.toClientPlayerJoinedPacket.Position.z, joined.toClientPlayerJoinedPacket.GemsCollected, joined.toClientPlayerJoinedPacket.AnimalsUnlocked });
                    uid = joined.toClientPlayerJoinedPacket.PlayerUID;

                    // Each send is asynchronous, so two sends in a row may arrive in either order.
                    second.Chat("hi");
                    // The chat is taken before the emote is sent, so the two relayed packets
                    // arrive in a fixed order.
                    var chat = first.NextPacket().toClientPlayerChatPacket;
                    Assert.Equal(new[] { uid, "hi" }, new[] { chat.PlayerUID, chat.Text });

                    second.Net.SendPacket(new Packet { packetType = PacketTypes.toServerEmotePacket, toServerEmotePacket = new ToServerEmotePacket { EmoteID = 7 } });
                    var emote = first.NextPacket().toClientPlayerEmotePacket;
                    Assert.Equal(uid, emote.PlayerUID);
                    Assert.Equal(7, emote.EmoteID);
                }

                // Disposing the second client releases its socket, so the server announces its leaving.
                Assert.Equal(uid, first.NextPacket().toClientPlayerLeftPacket.PlayerUID);
            }
        }

        /// <summary>
        /// Connected has already used up the connected event, so each call's result is the next
        /// event: a warning for the second Connect, disconnected for the first Disconnect, and a
        /// warning for the second Disconnect.
        /// </summary>
        [Fact]
        public void ConnectAndDisconnectWarnWhenAlreadyInThatState()
        {
            using (var client = new Client(Url).Connected())
            {
                client.Net.Connect();
                Assert.Equal("warning: Attempted Connect: Already Connected", client.Next());

                client.Net.Disconnect();
                Assert.Equal("disconnected", client.Next());

                client.Net.Disconnect();
                Assert.Equal("warning: Attempted Disconnect: Not Connected", client.Next());
            }
        }

        /// <summary>
        /// The server closes the first client for a version other than its 1.0, and the second for
        /// a chat sent before any join. The test expects each close code's own event, then
        /// disconnected.
        /// </summary>
        [Fact]
        public void ServerCloseCodesRaiseTheirEventBeforeTheDisconnect()
        {
            using (var wrongVersion = new Client(Url).Connected())
            using (var notJoined = new Client(Url).Connected())
            {
                wrongVersion.Join("0.9");
                Assert.Equal("invalid version", wrongVersion.Next());
                Assert.Equal("disconnected", wrongVersion.Next());

                notJoined.Chat("hi");
                Assert.Equal("failed to connect", notJoined.Next());
                Assert.Equal("disconnected", notJoined.Next());
            }
        }

        [Fact]
        public void IdleClientIsDisconnectedAfterTheTimeoutAndActiveOneIsNot()
        {
            using (var idle = new Client(Url, 1).Connected())
            using (var active = new Client(Url, 1).Connected())
            {
                // Not in a using block, because it is disposed partway through the test and
                // checked afterwards.
                var disposed = new Client(Url, 1).Connected();
                // With a timeout of 1, the idle client is expected to disconnect on its own, while
                // the active one must stay connected through the 1.5 second sleep.
                idle.Net.SetIdleState(true);
                active.Net.SetIdleState(false);
                disposed.Net.SetIdleState(true);
                disposed.Dispose();
                Assert.Equal("disconnected", disposed.Next());
                Assert.Equal("disconnected", idle.Next());

                Thread.Sleep(1500);
                Assert.True(active.Quiet);
                // Dispose also releases the idle timer, so the disposed client raises nothing more.
                Assert.True(disposed.Quiet);
                active.Net.Disconnect();
                Assert.Equal("disconnected", active.Next());
            }
        }

        [Fact]
        public void TextFrameWarnsAndBinaryFrameThatIsNoPacketReportsAnError()
        {
            var junkServer = new WebSocketServer(IPAddress.Loopback, FreePort());
            junkServer.AddWebSocketService<Junk>("/");
            junkServer.Start();
            try
            {
                using (var client = new Client("ws://localhost:" + junkServer.Port + "/").Connected())
                {
                    // The text frame is expected to raise a warning and the one-byte binary frame
                    // an error, in that order; finally stops the junk server even if an assertion
                    // fails.
                    Assert.Equal("warning: Unhandled Message Type Received", client.Next());
                    Assert.Equal("error", client.Next());
                }
            }
            finally
            {
                junkServer.Stop();
            }
        }
    }
}
