/*
 * Declares protobuf-net contracts for a message carrying a list of QueenBaseDataItem, a maxNum
 * count and a list of QueenGiftItem, along with the QueenGiftItem and QueenFeelItem records. Both
 * records nest a QueenEffectItem from the next file, so one effect layout serves both. All members
 * are optional or repeated, and any member at its default is left out on the wire.
 */
using System;
using System.Collections.Generic;

namespace ProtoQueen
{
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0940_QueenDataNotifyMessage")]
    public class C0940_QueenDataNotifyMessage : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Repeated tag 1, readonly and get-only. Entries are appended in wire order when read, and
        /// an empty list sends nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<QueenBaseDataItem> _queenBaseDataItems = new global::System.Collections.Generic.List<QueenBaseDataItem>();
        [global::ProtoBuf.ProtoMember(1, Name=@"queenBaseDataItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<QueenBaseDataItem> queenBaseDataItems
        {
            get { return _queenBaseDataItems; }
        }
  
        /// <summary>
        /// These classes never compare maxNum with queenBaseDataItems.Count; the two values travel
        /// independently.
        /// </summary>
        private int _maxNum = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxNum
        {
            get { return _maxNum; }
            set { _maxNum = value; }
        }
        /// <summary>
        /// Repeated tag 3 of QueenGiftItem, filled the same way as the tag 1 list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<QueenGiftItem> _giftItems = new global::System.Collections.Generic.List<QueenGiftItem>();
        [global::ProtoBuf.ProtoMember(3, Name=@"giftItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<QueenGiftItem> giftItems
        {
            get { return _giftItems; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueenGiftItem")]
    public class QueenGiftItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A length-delimited sub-message at tag 1 when set. Null writes nothing, so a gift can
        /// arrive without its goods data.
        /// </summary>
        private ProtoGoodsCommon.GoodsBaseItem _goodsBaseItem = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsBaseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoGoodsCommon.GoodsBaseItem goodsBaseItem
        {
            get { return _goodsBaseItem; }
            set { _goodsBaseItem = value; }
        }
        /// <summary>
        /// A tag 2 varint. Zero is omitted.
        /// </summary>
        private int _exp = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        /// <summary>
        /// A nested QueenEffectItem at tag 3. Null omits it, so readers must null-check.
        /// </summary>
        private QueenEffectItem _queenEffectItem = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"queenEffectItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QueenEffectItem queenEffectItem
        {
            get { return _queenEffectItem; }
            set { _queenEffectItem = value; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
   
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueenFeelItem")]
    public class QueenFeelItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A tag 1 varint. Zero is omitted.
        /// </summary>
        private int _times = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int times
        {
            get { return _times; }
            set { _times = value; }
        }
        /// <summary>
        /// The same QueenEffectItem type as in QueenGiftItem, here at tag 2 instead of tag 3.
        /// </summary>
        private QueenEffectItem _queenEffectItem = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"queenEffectItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QueenEffectItem queenEffectItem
        {
            get { return _queenEffectItem; }
            set { _queenEffectItem = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
