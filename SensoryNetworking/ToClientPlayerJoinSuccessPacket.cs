/*
 * Single-flag reply to a client's join request, carried in Packet field 4 under packetType 3.
 */
using System;
using ProtoBuf;

namespace SensoryNetworking
{
    [Serializable, ProtoContract(Name=@"ToClientPlayerJoinSuccessPacket")]
    public partial class ToClientPlayerJoinSuccessPacket : global::ProtoBuf.IExtensible
    {
        private bool _Success;
        /// <summary>
        /// Encoded as a varint 0 or 1, and IsRequired keeps a false result on the wire instead of
        /// dropping it as a default.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"Success", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool Success
        {
            get { return _Success; }
            set { _Success = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
