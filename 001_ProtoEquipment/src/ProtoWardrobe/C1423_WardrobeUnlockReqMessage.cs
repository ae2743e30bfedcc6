/*
 * Protobuf-net message holding one integer, indexId, under tag 1 as a varint. An indexId of 0
 * equals its DefaultValue and is not written, so reading back an empty message also gives 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoWardrobe
{
    [global::ProtoBuf.ProtoContract(Name = @"C1423_WardrobeUnlockReqMessage")]
    [Serializable]
    public partial class C1423_WardrobeUnlockReqMessage : IExtensible
    {
        private int _indexId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int indexId
        {
            get { return _indexId; }
            set { _indexId = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
