/*
 * Request naming goods by the integer goodsId in field 1, rather than by the goodsInstanceId
 * string that several other requests here use.
 */
namespace ProtoGoods {
    using System;
    using System.ComponentModel;
    using ProtoBuf;

    [Serializable, ProtoContract(Name="C0511_GoodsContainUseReqMessage")]
    public class C0511_GoodsContainUseReqMessage : IExtensible
    {
        private int _goodsId;
        private IExtension extensionObject;

        /// <summary>
        /// TwosComplement varint; the default 0 is omitted on write, so the reader cannot tell an
        /// explicit 0 from an absent field.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="goodsId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int goodsId
        {
            get
            {
                return this._goodsId;
            }
            set
            {
                this._goodsId = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
