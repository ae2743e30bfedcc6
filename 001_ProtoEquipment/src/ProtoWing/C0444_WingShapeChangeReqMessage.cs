/*
 * Protobuf-net message with one integer id under tag 1, varint-encoded. An id of 0 is omitted from
 * the encoding and read back as 0, so 0 cannot be told apart from no id.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoWing
{
    [global::ProtoBuf.ProtoContract(Name = @"C0444_WingShapeChangeReqMessage")]
    [Serializable]
    public partial class C0444_WingShapeChangeReqMessage : IExtensible
    {
        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
