/*
 * Empty request with no fields, serialized as zero bytes, so the message type alone conveys it;
 * extra wire fields land in the extension object.
 */
namespace ProtoGoods {
    using System;
    using ProtoBuf;

    [Serializable, ProtoContract(Name="C0514_GoodsWarehouseNpcReqMessage")]
    public class C0514_GoodsWarehouseNpcReqMessage : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
