/*
 * Request with no fields, serialized as zero bytes; its type alone is the request, and unknown
 * fields read in are kept in the extension object.
 */
namespace ProtoGoods {
    using System;
    using ProtoBuf;

    [Serializable, ProtoContract(Name="C0523_GoodsMixFormulaReqMessage")]
    public class C0523_GoodsMixFormulaReqMessage : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
