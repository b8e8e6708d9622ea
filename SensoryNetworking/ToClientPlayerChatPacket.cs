/*
 * Message delivering one chat line to a client, where PlayerUID names who sent it and Text holds
 * the words, sent in Packet field 13 under packetType 12.
 */
using System;
using ProtoBuf;

namespace SensoryNetworking
{
    [Serializable, ProtoContract(Name=@"ToClientPlayerChatPacket")]
    public partial class ToClientPlayerChatPacket : global::ProtoBuf.IExtensible
    {
        private string _PlayerUID;
        /// <summary>
        /// Both fields are strings encoded as length-prefixed UTF-8, and IsRequired makes each be
        /// written whenever it is set.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"PlayerUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PlayerUID
        {
            get { return _PlayerUID; }
            set { _PlayerUID = value; }
        }

        private string _Text;
        [ProtoMember(2, IsRequired = true, Name=@"Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
