/*
 * Protobuf-net message with one integer, type, under tag 1. The range of type is not checked here:
 * a 0 is not written, and any int, including negatives, can be sent.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoWorship
{
    [global::ProtoBuf.ProtoContract(Name = @"C1570_WorshipReqMessage")]
    [Serializable]
    public partial class C1570_WorshipReqMessage : IExtensible
    {
        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
