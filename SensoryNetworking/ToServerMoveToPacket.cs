/*
 * Client report of a position to move to and a boost flag, sent in Packet field 8 under packetType
 * 7.
 */
using System;
using ProtoBuf;

namespace SensoryNetworking
{
    [Serializable, ProtoContract(Name=@"ToServerMoveToPacket")]
    public partial class ToServerMoveToPacket : global::ProtoBuf.IExtensible
    {
        private NetworkPosition _Position;
        /// <summary>
        /// Field 1 nests NetworkPosition as a length-prefixed sub-message of three fixed 32-bit
        /// floats.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public NetworkPosition Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        private bool _Boosted;
        /// <summary>
        /// Field 2 is a varint 0 or 1, written even when false since IsRequired is true.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"Boosted", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
