// Stand-in for the game's server, which is not part of this code: one client's session. It answers
// joins, relays the players' requests to the other joined players and announces their leaving.
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using ProtoBuf;
using SensoryNetworking;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace GameServer
{
    public class GameSession : WebSocketBehavior
    {
        public string Version { get; set; }

        // The IDs of the sessions that have joined, shared by all sessions of one server.
        public ConcurrentDictionary<string, bool> Joined { get; set; }

        protected override void OnMessage(WebSocketSharp.MessageEventArgs e)
        {
            var packet = Serializer.Deserialize<Packet>(new MemoryStream(e.RawData));
            Packet relay;

            switch (packet.packetType)
            {
                case PacketTypes.toServerPlayerJoinPacket:
                    Join(packet.toServerPlayerJoinPacket);
                    return;
                case PacketTypes.toServerChangeAnimalPacket:
                    relay = new Packet { packetType = PacketTypes.toClientPlayerChangeAnimalPacket, toClientPlayerChangeAnimalPacket = new ToClientPlayerChangeAnimalPacket { AnimalTypeID = packet.toServerChangeAnimalPacket.AnimalTypeID, PlayerUID = ID } };
                    break;
                case PacketTypes.toServerMoveToPacket:
                    relay = new Packet { packetType = PacketTypes.toClientPlayerMoveToPacket, toClientPlayerMoveToPacket = new ToClientPlayerMoveToPacket { PlayerUID = ID, Position = packet.toServerMoveToPacket.Position, Boosted = packet.toServerMoveToPacket.Boosted } };
                    break;
                case PacketTypes.toServerEmotePacket:
                    relay = new Packet { packetType = PacketTypes.toClientPlayerEmotePacket, toClientPlayerEmotePacket = new ToClientPlayerEmotePacket { PlayerUID = ID, EmoteID = packet.toServerEmotePacket.EmoteID } };
                    break;
                case PacketTypes.toServerChatPacket:
                    relay = new Packet { packetType = PacketTypes.toClientPlayerChatPacket, toClientPlayerChatPacket = new ToClientPlayerChatPacket { PlayerUID = ID, Text = packet.toServerChatPacket.Text } };
                    break;
                default:
                    return;
            }

            // A request before joining is a rejected connection.
            if (!Joined.ContainsKey(ID))
            {
                Sessions.CloseSession(ID, CloseStatusCode.ProtocolError, "Not joined");
                return;
            }
            SendToOthers(relay);
        }

        protected override void OnClose(CloseEventArgs e)
        {
            if (Joined.TryRemove(ID, out _))
            {
                SendToOthers(new Packet { packetType = PacketTypes.toClientPlayerLeftPacket, toClientPlayerLeftPacket = new ToClientPlayerLeftPacket { PlayerUID = ID } });
            }
        }

        void Join(ToServerPlayerJoinPacket join)
        {
            if (join.ClientVersion != Version)
            {
                Sessions.CloseSession(ID, CloseStatusCode.UnsupportedData, "Invalid version");
                return;
            }

            Joined[ID] = true;
            Send(Encode(new Packet { packetType = PacketTypes.toClientPlayerJoinSuccessPacket, toClientPlayerJoinSuccessPacket = new ToClientPlayerJoinSuccessPacket { Success = true } }));
            SendToOthers(new Packet
            {
                packetType = PacketTypes.toClientPlayerJoinedPacket,
                toClientPlayerJoinedPacket = new ToClientPlayerJoinedPacket { Name = join.Name, AnimalTypeID = join.AnimalTypeID, PlayerUID = ID, Position = join.Position, GemsCollected = join.GemsCollected, AnimalsUnlocked = join.AnimalsUnlocked }
            });
        }

        void SendToOthers(Packet packet)
        {
            var data = Encode(packet);
            foreach (var id in Joined.Keys.Where(id => id != ID))
            {
                Sessions.SendTo(data, id);
            }
        }

        static byte[] Encode(Packet packet)
        {
            var buffer = new MemoryStream();
            Serializer.Serialize(buffer, packet);
            return buffer.ToArray();
        }
    }
}
