/*
 * Sends auction settings in one protobuf-net message. It holds two lists of AuctionInfoItem trees,
 * a list of integers, a list of AuctionPriceItem entries, an integer saleTax and a boolean flag.
 * The four lists are get-only and filled in place while reading, and the two scalars use setters.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ProtoAuction
{
    [Serializable, ProtoContract(Name="C0850_AuctionInfoNotifyMessage")]
    public class C0850_AuctionInfoNotifyMessage : IExtensible
    {
        /// <summary>
        /// menuItems and timeItems share a type but are separate fields, 1 and 2. Each list is read
        /// only from its own field number.
        /// </summary>
        private readonly List<AuctionInfoItem> _menuItems = new List<AuctionInfoItem>();
        private readonly List<AuctionInfoItem> _timeItems = new List<AuctionInfoItem>();
        /// <summary>
        /// grids is not marked packed, so each integer is written as its own field 3 entry. With
        /// TwosComplement, a value such as 300 takes two bytes after its tag.
        /// </summary>
        private readonly List<int> _grids = new List<int>();
        private readonly List<AuctionPriceItem> _prices = new List<AuctionPriceItem>();
        private int _saleTax;
        private bool _obtainGold;
        [ProtoMember(1, Name="menuItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AuctionInfoItem> menuItems
        {
            get { return this._menuItems; }
        }
        [ProtoMember(2, Name="timeItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AuctionInfoItem> timeItems
        {
            get { return this._timeItems; }
        }
        [ProtoMember(3, Name="grids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> grids
        {
            get { return this._grids; }
        }
        [ProtoMember(4, Name="prices", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AuctionPriceItem> prices
        {
            get { return this._prices; }
        }
        [ProtoMember(5, IsRequired = false, Name="saleTax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int saleTax
        {
            get { return _saleTax; }
            set { _saleTax = value; }
        }
        /// <summary>
        /// A false obtainGold matches the default and is not written; true is written as a one-byte
        /// varint.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name="obtainGold", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool obtainGold
        {
            get { return _obtainGold; }
            set { _obtainGold = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
