/*
 * Protobuf-net message with two integers, id under tag 1 and goodsId under tag 2. Both are
 * varint-encoded and both are omitted when 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoWing
{
    [global::ProtoBuf.ProtoContract(Name = @"C0445_WingShapeActivateReqMessage")]
    [Serializable]
    public partial class C0445_WingShapeActivateReqMessage : IExtensible
    {
        private int _id = default(int);
        private int _goodsId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// goodsId is independent of id. Sending goodsId 0 writes only tag 1, and a reader sees
        /// goodsId 0, just as if it had never been set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
