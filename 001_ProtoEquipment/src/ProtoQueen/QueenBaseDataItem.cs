/*
 * Defines the protobuf-net data contracts for the queen feature. QueenBaseDataItem is a static
 * description record that holds QueenTeaseItem and QueenFeelItem lists. QueenDataItem is a
 * progress record that holds QueenCondItem conditions and attribute values. Three request/response
 * pairs, C0941 to C0943, carry them: each request sends only a queenId (C0943 adds a goodsId), and
 * each response carries a QueenDataItem, with C0942 and C0943 adding a result code and an info
 * string. The classes hold no logic. protobuf-net reads and writes them by the tag number on each
 * member, so the tags, not the property names, define the wire format, and every class keeps
 * undeclared fields through IExtensible.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoQueen
{
    
    /// <summary>
    /// Static description of one queen. The contract Name and each member's Name only matter for
    /// schema export, because on the wire a value is identified by its ProtoMember tag. Renaming a
    /// property is therefore harmless, but changing any of tags 1 to 13 makes existing data decode
    /// into the wrong members or into the extension store.
    /// </summary>
    [Serializable, ProtoContract(Name=@"QueenBaseDataItem")]
    public class QueenBaseDataItem : IExtensible
    {
        /// <summary>
        /// With IsRequired false and DefaultValue 0, protobuf-net does not write this field when it
        /// is 0. A reader that finds the field absent leaves it at its initial 0, so "0" and "not
        /// sent" cannot be told apart. The same rule holds for every int member in this file.
        /// </summary>
        private int _queenId;
        /// <summary>
        /// TwosComplement writes a plain varint: 1 takes one byte, 300 takes two, and any negative
        /// value is sign-extended to ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"queenId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int queenId
        {
            get { return _queenId; }
            set { _queenId = value; }
        }

        /// <summary>
        /// Strings start as string.Empty to match DefaultValue(""). An unset name is therefore
        /// skipped on write, and a missing field reads back as an empty string rather than null.
        /// </summary>
        private string _queenName = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"queenName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string queenName
        {
            get { return _queenName; }
            set { _queenName = value; }
        }

        private int _backgroundImage;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"backgroundImage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int backgroundImage
        {
            get { return _backgroundImage; }
            set { _backgroundImage = value; }
        }

        private string _chapterName = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"chapterName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string chapterName
        {
            get { return _chapterName; }
            set { _chapterName = value; }
        }
        private string _chapterDetail = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"chapterDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string chapterDetail
        {
            get { return _chapterDetail; }
            set { _chapterDetail = value; }
        }
        private int _iconId;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }

        private string _unlockDetail = string.Empty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"unlockDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string unlockDetail
        {
            get { return _unlockDetail; }
            set { _unlockDetail = value; }
        }
        private string _queenDetail = string.Empty;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"queenDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string queenDetail
        {
            get { return _queenDetail; }
            set { _queenDetail = value; }
        }
        private int _maxLevel;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"maxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxLevel
        {
            get { return _maxLevel; }
            set { _maxLevel = value; }
        }
        
        /// <summary>
        /// The list is readonly and exposed only through a getter, so protobuf-net fills it by
        /// adding each decoded element to this existing instance. Reading a second message into the
        /// same object appends to the earlier items instead of replacing them. On write, each
        /// element goes out as its own length-prefixed field 10, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::ProtoQueen.QueenTeaseItem> _teaseItems = new global::System.Collections.Generic.List<global::ProtoQueen.QueenTeaseItem>();
        [global::ProtoBuf.ProtoMember(10, Name=@"teaseItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::ProtoQueen.QueenTeaseItem> teaseItems
        {
            get { return _teaseItems; }
        }
        
        /// <summary>
        /// Follows the same getter-only, append-on-read rule as teaseItems, under tag 11. Element
        /// order on the wire follows list order, so a reader rebuilds the list in the order it was
        /// written.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::ProtoQueen.QueenFeelItem> _feelItems = new global::System.Collections.Generic.List<global::ProtoQueen.QueenFeelItem>();
        [global::ProtoBuf.ProtoMember(11, Name=@"feelItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::ProtoQueen.QueenFeelItem> feelItems
        {
            get { return _feelItems; }
        }
        
        /// <summary>
        /// false is the default and is not written; true goes out under tag 12 as a one-byte varint
        /// 1.
        /// </summary>
        private bool _state;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool state
        {
            get { return _state; }
            set { _state = value; }
        }
        private int _face;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"face", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int face
        {
            get { return _face; }
            set { _face = value; }
        }
        /// <summary>
        /// Holds the raw encoded form of any field whose tag this class does not declare, for
        /// example a tag 14 arriving here. Serializing the object again writes those fields back
        /// out unchanged.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Extensible.GetExtensionObject creates the store only when createIfMissing is true and
        /// none exists yet, storing it through the ref. Objects that never meet an unknown field
        /// keep the field null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// One element of QueenBaseDataItem.teaseItems, pairing a position number with an optional
    /// QueenEffectItem. Nothing here stops two elements from sharing the same position.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueenTeaseItem")]
    public class QueenTeaseItem : IExtensible
    {
        private int _position;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int position
        {
            get { return _position; }
            set { _position = value; }
        }
        /// <summary>
        /// Null by default and then not written. Once set, even to an object whose own fields are
        /// all defaults, it is written as a zero-length nested message under tag 2, and the reader
        /// gets a non-null object back.
        /// </summary>
        private global::ProtoQueen.QueenEffectItem _queenEffectItem = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"queenEffectItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::ProtoQueen.QueenEffectItem queenEffectItem
        {
            get { return _queenEffectItem; }
            set { _queenEffectItem = value; }
        }
        
        private ProtoBuf.IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Request for C0941. With queenId 0 and no unknown fields, the serialized body is zero bytes
    /// long, because the only member is skipped at its default.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0941_QueenDataReqMessage")]
    public class C0941_QueenDataReqMessage : IExtensible
    {
        private int _queenId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"queenId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int queenId
        {
            get { return _queenId; }
            set { _queenId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Response to C0941. A reader sees queenDataItem as null whenever the sender left it unset, so
    /// consumers get no QueenDataItem unless one was actually sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0941_QueenDataRespMessage")]
    public class C0941_QueenDataRespMessage : IExtensible
    {
        private global::ProtoQueen.QueenDataItem _queenDataItem = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"queenDataItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::ProtoQueen.QueenDataItem queenDataItem
        {
            get { return _queenDataItem; }
            set { _queenDataItem = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Progress state of one queen. The C0941, C0942 and C0943 responses all embed this type, so
    /// changing a tag here changes the layout of all three messages at once.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueenDataItem")]
    public class QueenDataItem : IExtensible
    {

        private int _queenId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"queenId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int queenId
        {
            get { return _queenId; }
            set { _queenId = value; }
        }
        
        /// <summary>
        /// Each QueenCondItem pairs a flag with its text. The list keeps the same append-on-read
        /// behaviour as the other getter-only lists.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::ProtoQueen.QueenCondItem> _queenCondItems = new global::System.Collections.Generic.List<global::ProtoQueen.QueenCondItem>();
        [global::ProtoBuf.ProtoMember(2, Name=@"queenCondItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::ProtoQueen.QueenCondItem> queenCondItems
        {
            get { return _queenCondItems; }
        }

        /// <summary>
        /// Elements come from ProtoCommon.AttriTypeValueItem and are each encoded as a nested
        /// message under tag 3. Their inner layout is defined by that type, not by this class.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _attrItems = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
        [global::ProtoBuf.ProtoMember(3, Name=@"attrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProtoCommon.AttriTypeValueItem> attrItems
        {
            get { return _attrItems; }
        }

        /// <summary>
        /// queenExp and queenMaxExp travel as independent ints, and nothing in this class keeps
        /// queenExp at or below queenMaxExp. Any ratio, such as 250 of 1000 shown as 25%, is
        /// computed by the reading code, and a queenMaxExp of 0 reaches that code unchanged.
        /// </summary>
        private int _queenExp;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"queenExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int queenExp
        {
            get { return _queenExp; }
            set { _queenExp = value; }
        }

        private int _queenMaxExp;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"queenMaxExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int queenMaxExp
        {
            get { return _queenMaxExp; }
            set { _queenMaxExp = value; }
        }

        private int _queenLevel;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"queenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int queenLevel
        {
            get { return _queenLevel; }
            set { _queenLevel = value; }
        }
        private int _curNum;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"curNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int curNum
        {
            get { return _curNum; }
            set { _curNum = value; }
        }
        /// <summary>
        /// A plain int whose unit this contract does not fix. As with the other ints, a value of 0
        /// is not sent at all.
        /// </summary>
        private int _remainTime;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int remainTime
        {
            get { return _remainTime; }
            set { _remainTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// A QueenCondItem with condFlag false and an empty condDetail serializes to zero bytes of
    /// content. It still counts as one list element, because the enclosing list writes a tag and a
    /// length of 0 for it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueenCondItem")]
    public class QueenCondItem : IExtensible
    {
        private bool _condFlag;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"condFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool condFlag
        {
            get { return _condFlag; }
            set { _condFlag = value; }
        }
        private string _condDetail = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"condDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string condDetail
        {
            get { return _condDetail; }
            set { _condDetail = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Request for C0942, carrying only the queen id under tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0942_QueenFeelReqMessage")]
    public class C0942_QueenFeelReqMessage : IExtensible
    {
        private int _queenId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"queenId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int queenId
        {
            get { return _queenId; }
            set { _queenId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
        
    /// <summary>
    /// Response to C0942, with result, info and queenDataItem under tags 1 to 3. A result of 0 and
    /// an empty info are omitted on the wire, and this contract assigns no meaning to particular
    /// result values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0942_QueenFeelRespMessage")]
    public class C0942_QueenFeelRespMessage : IExtensible
    {
        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private string _info = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        private global::ProtoQueen.QueenDataItem _queenDataItem = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"queenDataItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::ProtoQueen.QueenDataItem queenDataItem
        {
            get { return _queenDataItem; }
            set { _queenDataItem = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Request for C0943, naming both the queen and a goodsId. Each id is omitted from the wire
    /// when it is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0943_QueenGiftReqMessage")]
    public class C0943_QueenGiftReqMessage : IExtensible
    {
        private int _queenId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"queenId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int queenId
        {
            get { return _queenId; }
            set { _queenId = value; }
        }
        private int _goodsId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Response to C0943. It is laid out tag for tag like C0942_QueenFeelRespMessage: result 1,
    /// info 2, queenDataItem 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0943_QueenGiftRespMessage")]
    public  class C0943_QueenGiftRespMessage : IExtensible
    {
        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private string _info = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        private global::ProtoQueen.QueenDataItem _queenDataItem = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"queenDataItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::ProtoQueen.QueenDataItem queenDataItem
        {
            get { return _queenDataItem; }
            set { _queenDataItem = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
