/*
 * Pins the protobuf-net wire format of Packet. One Packet with all twelve slots filled is
 * serialized and compared byte for byte with a hand-written hex table. The table is then
 * deserialized, and sample fields are checked. A renumbered or retyped member in any packet class
 * changes the bytes and fails the test.
 */
using System;
using System.IO;
using System.Linq;
using ProtoBuf;
using SensoryNetworking;
using Xunit;

namespace SensoryNetworking.Tests
{
    public class PacketWireFormatTests
    {
        // x = 1, y = 2, z = 3: three fixed-size floats, each behind its tag (0D, 15, 1D).
        const string Position = "0D 0000803F 15 00000040 1D 00004040";

        // One packet with every slot filled, so a renumbered tag anywhere changes the bytes.
        // Each slot is its tag ((PacketTypes value + 1) << 3 | 2), the payload's length, then the payload.
        static readonly string Expected = string.Join(" ",
            "08 01",                                                             // packetType = 1
            "12 1D", "0A 01 41", "10 02", "1A 01 75", "22 0F", Position, "28 05", "30 06", // joined
            "1A 1F", "0A 01 42", "10 03", "18 04", "22 0F", Position, "2A 01 76", "30 05", "38 06", // join
            "22 02", "08 01",                                                    // join success
            "2A 03", "0A 01 75",                                                 // left
            "32 02", "08 07",                                                    // to server change animal
            "3A 05", "08 07", "12 01 75",                                        // to client change animal
            "42 13", "0A 0F", Position, "10 01",                                 // to server move
            "4A 16", "0A 01 75", "12 0F", Position, "18 01",                     // to client move
            "52 02", "08 08",                                                    // to server emote
            "5A 05", "0A 01 75", "10 08",                                        // to client emote
            "62 04", "0A 02 68 69",                                              // to server chat
            "6A 07", "0A 01 75", "12 02 68 69");                                 // to client chat

        /// <summary>
        /// Builds a new position on each call, so no two slots share a NetworkPosition object.
        /// </summary>
        static NetworkPosition Pos() => new NetworkPosition { x = 1, y = 2, z = 3 };

        [Fact]
        public void EncodesEveryTagAsDeclaredAndDecodesItBack()
        {
            // packetType is an ordinary field here. Every slot is filled although only the joined
            // one matches it, and the table expects all twelve, so serialization writes each
            // non-null slot whatever the type says.
            var packet = new Packet
            {
                packetType = PacketTypes.toClientPlayerJoinedPacket,
                toClientPlayerJoinedPacket = new ToClientPlayerJoinedPacket { Name = "A", AnimalTypeID = 2, PlayerUID = "u", Position = Pos(), GemsCollected = 5, AnimalsUnlocked = 6 },
                toServerPlayerJoinPacket = new ToServerPlayerJoinPacket { Name = "B", AnimalTypeID = 3, RoomTypeID = 4, Position = Pos(), ClientVersion = "v", GemsCollected = 5, AnimalsUnlocked = 6 },
                toClientPlayerJoinSuccessPacket = new ToClientPlayerJoinSuccessPacket { Success = true },
                toClientPlayerLeftPacket = new ToClientPlayerLeftPacket { PlayerUID = "u" },
                toServerChangeAnimalPacket = new ToServerChangeAnimalPacket { AnimalTypeID = 7 },
                toClientPlayerChangeAnimalPacket = new ToClientPlayerChangeAnimalPacket { AnimalTypeID = 7, PlayerUID = "u" },
                toServerMoveToPacket = new ToServerMoveToPacket { Position = Pos(), Boosted = true },
                toClientPlayerMoveToPacket = new ToClientPlayerMoveToPacket { PlayerUID = "u", Position = Pos(), Boosted = true },
                toServerEmotePacket = new ToServerEmotePacket { EmoteID = 8 },
                toClientPlayerEmotePacket = new ToClientPlayerEmotePacket { PlayerUID = "u", EmoteID = 8 },
                toServerChatPacket = new ToServerChatPacket { Text = "hi" },
                toClientPlayerChatPacket = new ToClientPlayerChatPacket { PlayerUID = "u", Text = "hi" },
            };
            // Turns the table into bytes: each space-separated group gives one byte per two hex
            // digits, so 08 gives one byte and 00000040 gives four bytes, 00, 00, 00 and 40.
            var expected = Expected.Split(' ').SelectMany(h => Enumerable.Range(0, h.Length / 2)
                .Select(i => Convert.ToByte(h.Substring(i * 2, 2), 16))).ToArray();

            var buffer = new MemoryStream();
            Serializer.Serialize(buffer, packet);
            // Compared as hyphenated hex strings, so a failure shows the differing bytes rather
            // than only an index.
            Assert.Equal(BitConverter.ToString(expected), BitConverter.ToString(buffer.ToArray()));

            // Decodes the table rather than the buffer, so decoding is checked against fixed bytes
            // even if encoding changes.
            var decoded = Serializer.Deserialize<Packet>(new MemoryStream(expected));
            Assert.Equal(PacketTypes.toClientPlayerJoinedPacket, decoded.packetType);
            var joined = decoded.toClientPlayerJoinedPacket;
            // Position's x, y and z come back as the floats 1, 2 and 3, matching the three float
            // fields of the table's Position.
            Assert.Equal(new object[] { "A", 2, "u", 1f, 2f, 3f, 5, 6 },
                new object[] { joined.Name, joined.AnimalTypeID, joined.PlayerUID, joined.Position.x, joined.Position.y, joined.Position.z, joined.GemsCollected, joined.AnimalsUnlocked });
            // Slots other than the one packetType names decode too, so each of these lines reads a
            // member from a different slot.
            Assert.Equal("v", decoded.toServerPlayerJoinPacket.ClientVersion);
            Assert.Equal(4, decoded.toServerPlayerJoinPacket.RoomTypeID);
            Assert.True(decoded.toClientPlayerMoveToPacket.Boosted);
            Assert.Equal(7, decoded.toClientPlayerChangeAnimalPacket.AnimalTypeID);
            Assert.Equal("hi", decoded.toClientPlayerChatPacket.Text);
        }
    }
}
