/*
 * Request from a client to switch to the animal with AnimalTypeID, sent in Packet field 6 under
 * packetType 5. Unlike its client-bound counterpart, it names no player.
 */
using System;
using ProtoBuf;

namespace SensoryNetworking
{
    [Serializable, ProtoContract(Name=@"ToServerChangeAnimalPacket")]
    public partial class ToServerChangeAnimalPacket : global::ProtoBuf.IExtensible
    {
        private int _AnimalTypeID;
        /// <summary>
        /// Varint encoded, and an ID of 0 is still written because IsRequired is true.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"AnimalTypeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AnimalTypeID
        {
            get { return _AnimalTypeID; }
            set { _AnimalTypeID = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
