/*
 * Empty request: with no fields it serializes to zero bytes, so its type alone says what is asked,
 * and unknown incoming fields go to the extension object.
 */
namespace ProtoGoods {
    using System;
    using ProtoBuf;

    [Serializable, ProtoContract(Name="C0510_GoodsContainInfoReqMessage")]
    public class C0510_GoodsContainInfoReqMessage : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
