/*
 * Message a client sends to join, carrying its name, animal type, room type, position, client
 * version string and two progress counters, in Packet field 3 under packetType 2. The announcement
 * to clients, ToClientPlayerJoinedPacket, repeats Name, AnimalTypeID, Position, GemsCollected and
 * AnimalsUnlocked but not RoomTypeID or ClientVersion.
 */
using System;
using ProtoBuf;

namespace SensoryNetworking
{
    [Serializable, ProtoContract(Name=@"ToServerPlayerJoinPacket")]
    public partial class ToServerPlayerJoinPacket : global::ProtoBuf.IExtensible
    {
        private string _Name;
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

        private int _RoomTypeID;
        /// <summary>
        /// Field 3 is varint encoded like the other integer fields, and a room type of 0 is still
        /// written.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"RoomTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RoomTypeID
        {
            get { return _RoomTypeID; }
            set { _RoomTypeID = value; }
        }

        private NetworkPosition _Position;
        /// <summary>
        /// Field 4 nests NetworkPosition; all seven fields here are marked required, so each is
        /// written whenever set.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NetworkPosition Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        private string _ClientVersion;
        /// <summary>
        /// Field 5 is text rather than a number, so any comparison of client versions is left to
        /// the code that reads it.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name=@"ClientVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ClientVersion
        {
            get { return _ClientVersion; }
            set { _ClientVersion = value; }
        }

        private int _GemsCollected;
        /// <summary>
        /// Fields 6 and 7 correspond to GemsCollected and AnimalsUnlocked in the joined
        /// announcement, where they sit at numbers 5 and 6.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name=@"GemsCollected", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GemsCollected
        {
            get { return _GemsCollected; }
            set { _GemsCollected = value; }
        }

        private int _AnimalsUnlocked;
        [ProtoMember(7, IsRequired = true, Name=@"AnimalsUnlocked", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
