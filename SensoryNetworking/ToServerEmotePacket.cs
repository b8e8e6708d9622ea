/*
 * Client request to perform the emote EmoteID, sent in Packet field 10 under packetType 9.
 */
using System;
using ProtoBuf;

namespace SensoryNetworking
{
    [Serializable, ProtoContract(Name=@"ToServerEmotePacket")]
    public partial class ToServerEmotePacket : global::ProtoBuf.IExtensible
    {
        private int _EmoteID;
        /// <summary>
        /// Varint encoded through TwosComplement and written even when 0; values up to 127 take one
        /// byte.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"EmoteID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
