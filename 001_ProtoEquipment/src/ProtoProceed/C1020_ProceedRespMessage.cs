/*
 * Carries a goods record, a token id, a list of ProceedItem entries, a description and a
 * forceOpenUI flag as protobuf-net fields 1 to 5. Each ProceedItem pairs an icon type, title and
 * detail text with a goId. Both types keep unknown fields in lazily created extension objects, and
 * scalars equal to their default are not written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoProceed
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1020_ProceedRespMessage")]
    public class C1020_ProceedRespMessage : IExtensible
    {
        /// <summary>
        /// Left null when field 1 is absent; a null goodsItem is not written, so readers must check
        /// it before use.
        /// </summary>
        private ProtoGoodsCommon.GoodsBaseItem _goodsItem;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoGoodsCommon.GoodsBaseItem goodsItem
        {
            get { return _goodsItem; }
            set { _goodsItem = value; }
        }

        private int _tokenId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tokenId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tokenId
        {
            get { return _tokenId; }
            set { _tokenId = value; }
        }


        /// <summary>
        /// Repeated field 3 holds one length-prefixed ProceedItem per element, in list order. With
        /// no setter, decoding appends into this list, and an empty list writes nothing, so the
        /// receiver also gets an empty list, never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::ProtoProceed.ProceedItem> _items = new global::System.Collections.Generic.List<global::ProtoProceed.ProceedItem>();
        [global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::ProtoProceed.ProceedItem> items
        {
            get { return _items; }
        }

        private string _desc = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        /// <summary>
        /// forceOpenUI here is field 5, whereas the request puts the same-named flag at field 3;
        /// the numbers are per contract and must not be copied between them.
        /// </summary>
        private bool _forceOpenUI;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"forceOpenUI", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool forceOpenUI
        {
            get { return _forceOpenUI; }
            set { _forceOpenUI = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProceedItem")]
    public class ProceedItem : IExtensible
    {
        /// <summary>
        /// iconType is a bare int with no range set by the contract; 0 is omitted and decodes as 0.
        /// </summary>
        private int _iconType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iconType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iconType
        {
            get { return _iconType; }
            set { _iconType = value; }
        }

        private string _title = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        private string _detail = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string detail
        {
            get { return _detail; }
            set { _detail = value; }
        }

        /// <summary>
        /// This is field 4 inside each item; a goId of 0 is not written, so an item without one
        /// decodes with goId 0.
        /// </summary>
        private int _goId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int goId
        {
            get { return _goId; }
            set { _goId = value; }
        }
        /// <summary>
        /// Holds the unknown fields of each ProceedItem separately from those of the outer
        /// response.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
