/*
 * Message telling a client that the player identified by PlayerUID now uses AnimalTypeID, carried
 * in Packet field 7 when packetType is 6.
 */
using System;
using ProtoBuf;

namespace SensoryNetworking
{
    [Serializable, ProtoContract(Name=@"ToClientPlayerChangeAnimalPacket")]
    public partial class ToClientPlayerChangeAnimalPacket : global::ProtoBuf.IExtensible
    {
        private int _AnimalTypeID;
        /// <summary>
        /// Varint encoded and written even when 0, since IsRequired is true.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"AnimalTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AnimalTypeID
        {
            get { return _AnimalTypeID; }
            set { _AnimalTypeID = value; }
        }

        private string _PlayerUID;
        /// <summary>
        /// Field 2 holds the player's identifier as a length-prefixed UTF-8 string.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"PlayerUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string PlayerUID
        {
            get { return _PlayerUID; }
            set { _PlayerUID = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Preserves unknown fields across a decode and re-encode, creating the store only when
        /// asked.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
