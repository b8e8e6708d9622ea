/*
 * Chat text sent by a client in Packet field 12 under packetType 11, with no player identifier
 * inside it.
 */
using System;
using ProtoBuf;

namespace SensoryNetworking
{
    [Serializable, ProtoContract(Name=@"ToServerChatPacket")]
    public partial class ToServerChatPacket : global::ProtoBuf.IExtensible
    {
        private string _Text;
        /// <summary>
        /// Length-prefixed UTF-8 string, so a 20-character ASCII line encodes as 22 bytes with its
        /// tag and length.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
