/*
 * Entry of the suit reply's items list: an int total in field 1 and a repeated list of
 * AttriTypeValueItem in field 2.
 */
namespace ProtoGoods {
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoCommon;
    using System.Collections.Generic;

    [Serializable, ProtoContract(Name="EquipSuitAttriItem")]
    public class EquipSuitAttriItem : IExtensible
    {
        /// <summary>
        /// 0 is the default and is not written. With an empty list as well, the entry's body is
        /// empty, yet the parent list still writes its tag and a zero length.
        /// </summary>
        private int _total;
        private IExtension extensionObject;
        private readonly List<AttriTypeValueItem> _items = new List<AttriTypeValueItem>();

        [ProtoMember(1, IsRequired=false, Name="total", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int total
        {
            get
            {
                return this._total;
            }
            set
            {
                this._total = value;
            }
        }

        [ProtoMember(2, Name="items", DataFormat=DataFormat.Default)]
        public List<AttriTypeValueItem> items
        {
            get
            {
                return this._items;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
