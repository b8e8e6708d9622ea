/*
 * Protocol Buffers message holding a three-dimensional point as three single-precision floats,
 * nested as Position by the join and move packets.
 */
using System;
using ProtoBuf;

namespace SensoryNetworking
{
    [Serializable, ProtoContract(Name=@"NetworkPosition")]
    public partial class NetworkPosition : global::ProtoBuf.IExtensible
    {
        private float _x;
        /// <summary>
        /// Field numbers 1 to 3 identify x, y and z on the wire, and IsRequired makes each be
        /// written even when it is zero.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float x
        {
            get { return _x; }
            set { _x = value; }
        }

        private float _y;
        [ProtoMember(2, IsRequired = true, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float y
        {
            get { return _y; }
            set { _y = value; }
        }

        private float _z;
        [ProtoMember(3, IsRequired = true, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float z
        {
            get { return _z; }
            set { _z = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps fields with numbers this class does not declare so they survive a decode and
        /// re-encode, created lazily only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
