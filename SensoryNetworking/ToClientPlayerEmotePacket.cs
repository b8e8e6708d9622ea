/*
 * Message telling a client which emote, by EmoteID, the player with PlayerUID performed; Packet
 * carries it in field 11 when packetType is 10.
 */
using System;
using ProtoBuf;

namespace SensoryNetworking
{
    [Serializable, ProtoContract(Name=@"ToClientPlayerEmotePacket")]
    public partial class ToClientPlayerEmotePacket : global::ProtoBuf.IExtensible
    {
        private string _PlayerUID;
        [ProtoMember(1, IsRequired = true, Name=@"PlayerUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PlayerUID
        {
            get { return _PlayerUID; }
            set { _PlayerUID = value; }
        }

        private int _EmoteID;
        /// <summary>
        /// Varint encoded through TwosComplement, so a value like 3 takes one byte on the wire
        /// while a negative ID takes ten.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"EmoteID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int EmoteID
        {
            get { return _EmoteID; }
            set { _EmoteID = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
