/*
 * Carries a query request as one protobuf-net message with eight optional members: four integers,
 * two strings and two booleans, bound to fields 1 to 8. A member that still holds its default (0,
 * false or an empty string) is left out. A fresh instance therefore serializes to an empty body.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ProtoAuction
{
    [Serializable, ProtoContract(Name="C0851_AuctionQueryReqMessage")]
    public class C0851_AuctionQueryReqMessage : IExtensible
    {
        private int _curPage;
        private int _menuId;
        private string _searchKey = string.Empty;
        private int _sortFiled;
        private bool _asc;
        private int _goodsId;
        private string _pageContext = string.Empty;
        private bool _prev;
        /// <summary>
        /// A curPage of 0 is never written, so the receiver cannot tell it from an unset page.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name="curPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int curPage
        {
            get { return _curPage; }
            set { _curPage = value; }
        }
        [ProtoMember(2, IsRequired = false, Name="menuId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int menuId
        {
            get { return _menuId; }
            set { _menuId = value; }
        }
        /// <summary>
        /// Strings are written as length-prefixed UTF-8, and an empty searchKey matches the default
        /// and adds no bytes.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name="searchKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string searchKey
        {
            get { return _searchKey; }
            set { _searchKey = value; }
        }
        /// <summary>
        /// sortFiled is used with this spelling as both the property and the contract name.
        /// Renaming the property keeps the wire format as long as field number 4 and the Name value
        /// stay the same.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name="sortFiled", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sortFiled
        {
            get { return _sortFiled; }
            set { _sortFiled = value; }
        }
        /// <summary>
        /// asc and prev both default to false, so only true values reach the stream, each as one
        /// varint byte after its tag.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name="asc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool asc
        {
            get { return _asc; }
            set { _asc = value; }
        }
        [ProtoMember(6, IsRequired = false, Name="goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }
        /// <summary>
        /// pageContext is held as an opaque string; this class neither parses nor checks it.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name="pageContext", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string pageContext
        {
            get { return _pageContext; }
            set { _pageContext = value; }
        }
        [ProtoMember(8, IsRequired = false, Name="prev", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool prev
        {
            get { return _prev; }
            set { _prev = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
