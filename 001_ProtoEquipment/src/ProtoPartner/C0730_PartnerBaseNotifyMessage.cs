/*
 * Defines the notify message that delivers a partner snapshot. It carries lists of base, group,
 * battle-group and bond items, two attribute lists, and a single maxSelect integer. Element types
 * come from this namespace and from ProtoCommon. Every list is get-only, so protobuf-net fills the
 * existing instances on read, and an empty list deserializes as empty rather than null.
 */
using ProtoBuf;
using ProtoCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ProtoPartner
{
    [Serializable, ProtoContract(Name = @"C0730_PartnerBaseNotifyMessage")]
    public class C0730_PartnerBaseNotifyMessage : IExtensible
    {
        /// <summary>
        /// This list and the other readonly lists are created once per instance. Callers change
        /// their contents but cannot swap the list itself.
        /// </summary>
        private readonly List<PartnerBaseItem> _baseItems = new List<PartnerBaseItem>();

        private readonly List<PartnerGroupItem> _groupItems = new List<PartnerGroupItem>();

        private readonly List<PartnerBattleGroupItem> _battleItems = new List<PartnerBattleGroupItem>();

        /// <summary>
        /// Holds AttriTypeValueItem, while battleBondAttrItems in field 7 holds
        /// AttriTypeValueWithChangedItem. These are different element types and are not
        /// interchangeable.
        /// </summary>
        private readonly List<AttriTypeValueItem> _battleAttrItems = new List<AttriTypeValueItem>();

        private int _maxSelect;

        private readonly List<PartnerBondItem> _bondItems = new List<PartnerBondItem>();

        private readonly List<AttriTypeValueWithChangedItem> _battleBondAttrItems = new List<AttriTypeValueWithChangedItem>();

        private IExtension extensionObject;

        [ProtoMember(1, Name = @"baseItems", DataFormat = DataFormat.Default)]
        public List<PartnerBaseItem> baseItems
        {
            get { return _baseItems; }
        }

        [ProtoMember(2, Name = @"groupItems", DataFormat = DataFormat.Default)]
        public List<PartnerGroupItem> groupItems
        {
            get { return _groupItems; }
        }

        [ProtoMember(3, Name = @"battleItems", DataFormat = DataFormat.Default)]
        public List<PartnerBattleGroupItem> battleItems
        {
            get { return _battleItems; }
        }

        [ProtoMember(4, Name = @"battleAttrItems", DataFormat = DataFormat.Default)]
        public List<AttriTypeValueItem> battleAttrItems
        {
            get { return _battleAttrItems; }
        }

        [ProtoMember(5, Name = @"bondItems", DataFormat = DataFormat.Default)]
        public List<PartnerBondItem> bondItems
        {
            get { return _bondItems; }
        }

        /// <summary>
        /// Field 6 is declared after bondItems (field 5), and the field numbers decide wire
        /// identity. A maxSelect of 0 is not written, so a receiver reads a missing field as 0.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"maxSelect", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int maxSelect
        {
            get { return _maxSelect; }
            set { _maxSelect = value; }
        }

        [ProtoMember(7, Name = @"battleBondAttrItems", DataFormat = DataFormat.Default)]
        public List<AttriTypeValueWithChangedItem> battleBondAttrItems
        {
            get { return _battleBondAttrItems; }
        }

        /// <summary>
        /// protobuf-net stores fields it cannot map here. The store is created only when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
