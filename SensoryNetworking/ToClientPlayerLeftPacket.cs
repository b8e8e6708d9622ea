/*
 * Message telling a client which player, by PlayerUID, has left, carried in Packet field 5 under
 * packetType 4.
 */
using System;
using ProtoBuf;

namespace SensoryNetworking
{
    [Serializable, ProtoContract(Name=@"ToClientPlayerLeftPacket")]
    public partial class ToClientPlayerLeftPacket : global::ProtoBuf.IExtensible
    {
        private string _PlayerUID;
        /// <summary>
        /// This is the only field, so an encoded body is just this string's tag, length and UTF-8
        /// bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"PlayerUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PlayerUID
        {
            get { return _PlayerUID; }
            set { _PlayerUID = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
