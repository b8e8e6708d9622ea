/*
 * Message announcing a player to a client, carrying name, animal type, identifier, position and
 * two progress counters, sent in Packet field 2 under packetType 1. Its fields mirror
 * ToServerPlayerJoinPacket, except that PlayerUID takes slot 3 in place of RoomTypeID,
 * ClientVersion is absent, and the counters move down one number.
 */
using System;
using ProtoBuf;

namespace SensoryNetworking
{
    [Serializable, ProtoContract(Name=@"ToClientPlayerJoinedPacket")]
    public partial class ToClientPlayerJoinedPacket : global::ProtoBuf.IExtensible
    {
        private string _Name;
        /// <summary>
        /// Field 1, length-prefixed UTF-8 text written whenever set.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private int _AnimalTypeID;
        [ProtoMember(2, IsRequired = true, Name=@"AnimalTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AnimalTypeID
        {
            get { return _AnimalTypeID; }
            set { _AnimalTypeID = value; }
        }

        private string _PlayerUID;
        /// <summary>
        /// Field 3 is the identifier that the left, move, emote, chat and animal-change messages to
        /// clients use to refer to this player.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"PlayerUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PlayerUID
        {
            get { return _PlayerUID; }
            set { _PlayerUID = value; }
        }

        private NetworkPosition _Position;
        /// <summary>
        /// Field 4 nests a NetworkPosition as a length-prefixed sub-message of three fixed 32-bit
        /// floats, giving a 15-byte body when all three are written (one tag byte plus four data
        /// bytes each).
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NetworkPosition Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        private int _GemsCollected;
        /// <summary>
        /// Fields 5 and 6 are varints, so a count up to 127 takes one byte and a count of 200 takes
        /// two.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name=@"GemsCollected", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GemsCollected
        {
            get { return _GemsCollected; }
            set { _GemsCollected = value; }
        }

        private int _AnimalsUnlocked;
        [ProtoMember(6, IsRequired = true, Name=@"AnimalsUnlocked", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AnimalsUnlocked
        {
            get { return _AnimalsUnlocked; }
            set { _AnimalsUnlocked = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
