/*
 * Defines the single envelope message sent between client and server and the PacketTypes enum
 * naming its twelve kinds. A sender sets packetType and fills the matching body member, so a
 * reader can use packetType to choose which member to look at. Each body member has a field number
 * one higher than its enum value, so toServerChatPacket is enum 11 and field 12, which leaves
 * field 1 for the type itself. Because Packet derives from EventArgs, a decoded packet can be
 * handed straight to event handlers.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace SensoryNetworking
{
    [Serializable, ProtoContract(Name=@"Packet")]
    public partial class Packet : EventArgs, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing store for the type tag; a new Packet starts at 0, which names no PacketTypes
        /// member, so it has to be assigned before sending.
        /// </summary>
        private PacketTypes _packetType;
        /// <summary>
        /// Field 1, written as a varint because of TwosComplement, and always written since
        /// IsRequired is true.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"packetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public PacketTypes packetType
        {
            get { return _packetType; }
            set { _packetType = value; }
        }

        /// <summary>
        /// Body members start as null, and only a non-null one is written, so an encoded packet
        /// carries just the bodies that were set.
        /// </summary>
        private ToClientPlayerJoinedPacket _toClientPlayerJoinedPacket = null;
        /// <summary>
        /// Field 2 pairs with PacketTypes value 1; DataFormat.Default encodes the body as a nested
        /// length-prefixed message.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"toClientPlayerJoinedPacket", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ToClientPlayerJoinedPacket toClientPlayerJoinedPacket
        {
            get { return _toClientPlayerJoinedPacket; }
            set { _toClientPlayerJoinedPacket = value; }
        }

        /// <summary>
        /// Field 3 pairs with PacketTypes value 2, and every later member follows the same
        /// value-plus-one rule.
        /// </summary>
        private ToServerPlayerJoinPacket _toServerPlayerJoinPacket = null;
        [ProtoMember(3, IsRequired = false, Name=@"toServerPlayerJoinPacket", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ToServerPlayerJoinPacket toServerPlayerJoinPacket
        {
            get { return _toServerPlayerJoinPacket; }
            set { _toServerPlayerJoinPacket = value; }
        }

        private ToClientPlayerJoinSuccessPacket _toClientPlayerJoinSuccessPacket = null;
        [ProtoMember(4, IsRequired = false, Name=@"toClientPlayerJoinSuccessPacket", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ToClientPlayerJoinSuccessPacket toClientPlayerJoinSuccessPacket
        {
            get { return _toClientPlayerJoinSuccessPacket; }
            set { _toClientPlayerJoinSuccessPacket = value; }
        }

        private ToClientPlayerLeftPacket _toClientPlayerLeftPacket = null;
        [ProtoMember(5, IsRequired = false, Name=@"toClientPlayerLeftPacket", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ToClientPlayerLeftPacket toClientPlayerLeftPacket
        {
            get { return _toClientPlayerLeftPacket; }
            set { _toClientPlayerLeftPacket = value; }
        }

        /// <summary>
        /// Fields 6 and 7 carry the animal change request and its client-bound counterpart, for
        /// values 5 and 6.
        /// </summary>
        private ToServerChangeAnimalPacket _toServerChangeAnimalPacket = null;
        [ProtoMember(6, IsRequired = false, Name=@"toServerChangeAnimalPacket", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ToServerChangeAnimalPacket toServerChangeAnimalPacket
        {
            get { return _toServerChangeAnimalPacket; }
            set { _toServerChangeAnimalPacket = value; }
        }

        private ToClientPlayerChangeAnimalPacket _toClientPlayerChangeAnimalPacket = null;
        [ProtoMember(7, IsRequired = false, Name=@"toClientPlayerChangeAnimalPacket", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ToClientPlayerChangeAnimalPacket toClientPlayerChangeAnimalPacket
        {
            get { return _toClientPlayerChangeAnimalPacket; }
            set { _toClientPlayerChangeAnimalPacket = value; }
        }

        /// <summary>
        /// Movement uses the same pairing: value 7 maps to field 8 and value 8 to field 9.
        /// </summary>
        private ToServerMoveToPacket _toServerMoveToPacket = null;
        [ProtoMember(8, IsRequired = false, Name=@"toServerMoveToPacket", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ToServerMoveToPacket toServerMoveToPacket
        {
            get { return _toServerMoveToPacket; }
            set { _toServerMoveToPacket = value; }
        }

        private ToClientPlayerMoveToPacket _toClientPlayerMoveToPacket = null;
        [ProtoMember(9, IsRequired = false, Name=@"toClientPlayerMoveToPacket", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ToClientPlayerMoveToPacket toClientPlayerMoveToPacket
        {
            get { return _toClientPlayerMoveToPacket; }
            set { _toClientPlayerMoveToPacket = value; }
        }

        private ToServerEmotePacket _toServerEmotePacket = null;
        [ProtoMember(10, IsRequired = false, Name=@"toServerEmotePacket", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ToServerEmotePacket toServerEmotePacket
        {
            get { return _toServerEmotePacket; }
            set { _toServerEmotePacket = value; }
        }

        private ToClientPlayerEmotePacket _toClientPlayerEmotePacket = null;
        [ProtoMember(11, IsRequired = false, Name=@"toClientPlayerEmotePacket", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ToClientPlayerEmotePacket toClientPlayerEmotePacket
        {
            get { return _toClientPlayerEmotePacket; }
            set { _toClientPlayerEmotePacket = value; }
        }

        /// <summary>
        /// Worked example: packetType 11 (toServerChatPacket) goes with this field 12; the class
        /// itself does not check that the body set here is the one packetType names.
        /// </summary>
        private ToServerChatPacket _toServerChatPacket = null;
        [ProtoMember(12, IsRequired = false, Name=@"toServerChatPacket", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ToServerChatPacket toServerChatPacket
        {
            get { return _toServerChatPacket; }
            set { _toServerChatPacket = value; }
        }

        private ToClientPlayerChatPacket _toClientPlayerChatPacket = null;
        [ProtoMember(13, IsRequired = false, Name=@"toClientPlayerChatPacket", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public ToClientPlayerChatPacket toClientPlayerChatPacket
        {
            get { return _toClientPlayerChatPacket; }
            set { _toClientPlayerChatPacket = value; }
        }

        /// <summary>
        /// Holds fields with numbers this class does not declare, such as a field 14 sent by a peer
        /// with a larger schema, so they are kept when the packet is re-encoded.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// The numeric values are what travels on the wire, so renumbering any of them, or any
    /// ProtoMember number above, breaks decoding between peers built from different copies of the
    /// schema.
    /// </summary>
    [ProtoContract(Name = @"PacketTypes")]
    public enum PacketTypes
    {
            
        /// <summary>
        /// Values start at 1, so no member corresponds to the enum's C# default of 0.
        /// </summary>
        [ProtoEnum(Name=@"toClientPlayerJoinedPacket", Value=1)]
        toClientPlayerJoinedPacket = 1,
            
        [ProtoEnum(Name=@"toServerPlayerJoinPacket", Value=2)]
        toServerPlayerJoinPacket = 2,
            
        [ProtoEnum(Name=@"toClientPlayerJoinSuccessPacket", Value=3)]
        toClientPlayerJoinSuccessPacket = 3,
            
        [ProtoEnum(Name=@"toClientPlayerLeftPacket", Value=4)]
        toClientPlayerLeftPacket = 4,
            
        [ProtoEnum(Name=@"toServerChangeAnimalPacket", Value=5)]
        toServerChangeAnimalPacket = 5,
            
        [ProtoEnum(Name=@"toClientPlayerChangeAnimalPacket", Value=6)]
        toClientPlayerChangeAnimalPacket = 6,
            
        [ProtoEnum(Name=@"toServerMoveToPacket", Value=7)]
        toServerMoveToPacket = 7,
            
        [ProtoEnum(Name=@"toClientPlayerMoveToPacket", Value=8)]
        toClientPlayerMoveToPacket = 8,
            
        [ProtoEnum(Name=@"toServerEmotePacket", Value=9)]
        toServerEmotePacket = 9,
            
        [ProtoEnum(Name=@"toClientPlayerEmotePacket", Value=10)]
        toClientPlayerEmotePacket = 10,
            
        [ProtoEnum(Name=@"toServerChatPacket", Value=11)]
        toServerChatPacket = 11,
            
        /// <summary>
        /// Adding a kind means a new value here, a new body member in Packet with the next field
        /// number, and its own message class.
        /// </summary>
        [ProtoEnum(Name=@"toClientPlayerChatPacket", Value=12)]
        toClientPlayerChatPacket = 12
    }
    
}
