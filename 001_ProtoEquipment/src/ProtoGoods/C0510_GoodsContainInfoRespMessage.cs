/*
 * Reply listing container entries as repeated field 2, each entry a GoodsContainInfoItem; no
 * member of this class uses field 1.
 */
namespace ProtoGoods {
    using System;
    using ProtoBuf;
    using System.Collections.Generic;

    [Serializable, ProtoContract(Name="C0510_GoodsContainInfoRespMessage")]
    public class C0510_GoodsContainInfoRespMessage : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Get-only and readonly: protobuf-net fills it by adding entries, so merging into an
        /// existing instance appends to the entries already there.
        /// </summary>
        private readonly List<GoodsContainInfoItem> _items = new List<GoodsContainInfoItem>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(2, Name="items", DataFormat=DataFormat.Default)]
        public List<GoodsContainInfoItem> items
        {
            get
            {
                return this._items;
            }
        }
    }
}
