/*
 * Message giving a client a player's new position and whether the move was boosted, sent in Packet
 * field 9 under packetType 8. It has the same content as ToServerMoveToPacket plus the PlayerUID
 * it concerns, which moves Position and Boosted to numbers 2 and 3.
 */
using System;
using ProtoBuf;

namespace SensoryNetworking
{
    [Serializable, ProtoContract(Name=@"ToClientPlayerMoveToPacket")]
    public partial class ToClientPlayerMoveToPacket : global::ProtoBuf.IExtensible
    {
        private string _PlayerUID;
        [ProtoMember(1, IsRequired = true, Name=@"PlayerUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PlayerUID
        {
            get { return _PlayerUID; }
            set { _PlayerUID = value; }
        }

        private NetworkPosition _Position;
        /// <summary>
        /// Field 2 nests NetworkPosition, a sub-message of three fixed 32-bit floats.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NetworkPosition Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        private bool _Boosted;
        /// <summary>
        /// Written as a varint 0 or 1, and with IsRequired a false value is still sent.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"Boosted", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Boosted
        {
            get { return _Boosted; }
            set { _Boosted = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
