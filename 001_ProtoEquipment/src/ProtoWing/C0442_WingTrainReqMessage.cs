/*
 * Protobuf-net message carrying one bool, oneKey, under tag 1. False is the default and is not
 * written, so a message with oneKey false encodes to zero bytes apart from any extension data.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoWing
{
    [global::ProtoBuf.ProtoContract(Name = @"C0442_WingTrainReqMessage")]
    [Serializable]
    public partial class C0442_WingTrainReqMessage : IExtensible
    {
        private bool _oneKey = default(bool);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"oneKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool oneKey
        {
            get { return _oneKey; }
            set { _oneKey = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
