/*
 * Success notice with no fields: it serializes to zero bytes, so receiving this type is itself the
 * signal, and unknown fields are kept in the extension object.
 */
namespace ProtoGoods {
    using System;
    using ProtoBuf;

    [Serializable, ProtoContract(Name="C0513_GoodsTreasureUseSuccessNotifyMessage")]
    public class C0513_GoodsTreasureUseSuccessNotifyMessage : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
