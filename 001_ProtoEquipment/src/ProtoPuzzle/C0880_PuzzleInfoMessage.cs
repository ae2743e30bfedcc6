/*
 * Defines protobuf-net message contracts built around a group id. One message carries only the id.
 * The other carries a result flag, two text fields, a battle score and a nested PuzzleItem tree.
 * PuzzleItem nests a list of PuzzleChipItem, one PuzzleStrengthenAttrItem and a list of
 * PuzzleSuitAttrItem, and each of those holds ProtoCommon.AttriTypeValueItem lists, so a whole
 * puzzle goes out as one length-delimited tree. The classes hold data only: protobuf-net fills
 * them by tag number when reading and walks them when writing. Each class implements IExtensible,
 * so tags it does not declare are kept across a decode and re-encode.
 */
using System;
namespace ProtoPuzzle
{
    
    /// <summary>
    /// The contract Name only labels the type in generated schemas. The wire carries tag numbers,
    /// so renaming a class or property leaves the encoded bytes unchanged, while changing a
    /// ProtoMember number breaks decoding on the other side.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0880_PuzzleInfoReqMessage")]
    public class C0880_PuzzleInfoReqMessage : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// The only field. TwosComplement makes it a plain varint, so 5 encodes as key byte 0x08
        /// (field 1, wire type 0) followed by 0x05. A negative id takes ten payload bytes. Zero
        /// equals the DefaultValue and is not written, so a message for group 0 encodes to zero
        /// bytes.
        /// </summary>
        private int _groupId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int groupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }
        /// <summary>
        /// Stores fields whose tags this class does not declare, so a message with extra fields can
        /// be decoded and re-encoded without losing them. It stays null until GetExtensionObject is
        /// called with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this while reading and writing. Passing false returns the stored
        /// extension, or null if there is none; passing true first creates one in extensionObject.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0880_PuzzleInfoRespMessage")]
    public class C0880_PuzzleInfoRespMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// False is the default, so it is never written, and a reader cannot tell an explicit false
        /// from a missing field. True encodes as 0x08 0x01.
        /// </summary>
        private bool _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""). An empty string is skipped on write,
        /// and a reader still sees "" rather than null when the tag is absent, because the
        /// initializer runs when the object is constructed.
        /// </summary>
        private string _info = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }
        /// <summary>
        /// Null means no nested puzzle: nothing is written for tag 3, and code reading a decoded
        /// message must null-check it. When set, it is written as a length-delimited sub-message
        /// after key byte 0x1A (field 3, wire type 2).
        /// </summary>
        private PuzzleItem _puzzleItem = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"puzzleItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PuzzleItem puzzleItem
        {
            get { return _puzzleItem; }
            set { _puzzleItem = value; }
        }
        /// <summary>
        /// A tag 4 varint. For example, a score of 300 is written as key 0x20 followed by the two
        /// payload bytes 0xAC 0x02. A score of 0 is omitted.
        /// </summary>
        private int _battleScore = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int battleScore
        {
            get { return _battleScore; }
            set { _battleScore = value; }
        }
        /// <summary>
        /// Follows the same empty-string default rule as info, at tag 5.
        /// </summary>
        private string _suitInfo = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"suitInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string suitInfo
        {
            get { return _suitInfo; }
            set { _suitInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// The object carried at tag 3 above. Every member is optional or repeated, so a partly filled
    /// item still encodes, and absent members read back as their initializers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PuzzleItem")]
    public class PuzzleItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds its own group id at tag 1. This is separate from any enclosing message's groupId,
        /// and the two are not kept in sync by these classes.
        /// </summary>
        private int _groupId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int groupId
        {
            get { return _groupId; }
            set { _groupId = value; }
        }

        private string _puzzleName = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"puzzleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string puzzleName
        {
            get { return _puzzleName; }
            set { _puzzleName = value; }
        }
        /// <summary>
        /// Readonly and get-only, so callers fill it with Add or Clear instead of assigning a new
        /// list. protobuf-net appends one PuzzleChipItem per tag 3 element, in wire order. Decoding
        /// into an instance that already has chips therefore merges the lists rather than replacing
        /// them. An empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PuzzleChipItem> _chipItems = new global::System.Collections.Generic.List<PuzzleChipItem>();
        [global::ProtoBuf.ProtoMember(3, Name=@"chipItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PuzzleChipItem> chipItems
        {
            get { return _chipItems; }
        }
    
        private string _detail = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string detail
        {
            get { return _detail; }
            set { _detail = value; }
        }
        /// <summary>
        /// The same class appears at tag 3 of the level-up response in the next file, so a change
        /// to its tags alters both messages. Null omits tag 5.
        /// </summary>
        private PuzzleStrengthenAttrItem _puzzleStrengthenAttrItem = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"puzzleStrengthenAttrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PuzzleStrengthenAttrItem puzzleStrengthenAttrItem
        {
            get { return _puzzleStrengthenAttrItem; }
            set { _puzzleStrengthenAttrItem = value; }
        }
        /// <summary>
        /// Repeated tag 6, with the same append-on-read behavior as chipItems.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PuzzleSuitAttrItem> _puzzleSuitAttrItems = new global::System.Collections.Generic.List<PuzzleSuitAttrItem>();
        [global::ProtoBuf.ProtoMember(6, Name=@"puzzleSuitAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PuzzleSuitAttrItem> puzzleSuitAttrItems
        {
            get { return _puzzleSuitAttrItems; }
        }

        /// <summary>
        /// A length-delimited sub-message at tag 7 when set. Null writes nothing.
        /// </summary>
        private ProtoGoodsCommon.TokenAndGoodsItem _tokenItem = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tokenItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ProtoGoodsCommon.TokenAndGoodsItem tokenItem
        {
            get { return _tokenItem; }
            set { _tokenItem = value; }
        }
        /// <summary>
        /// The literal 0 initializer and DefaultValue(0) both equal default(int), so quality
        /// behaves like the other int fields: zero is not written.
        /// </summary>
        private int _quality = 0;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        /// <summary>
        /// headColor, bodyColor and footColor are three independent strings at tags 9 to 11. Each
        /// is omitted when empty, and none is parsed or validated here.
        /// </summary>
        private string _headColor = string.Empty;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"headColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string headColor
        {
            get { return _headColor; }
            set { _headColor = value; }
        }

        private string _bodyColor = string.Empty;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"bodyColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string bodyColor
        {
            get { return _bodyColor; }
            set { _bodyColor = value; }
        }

        private string _footColor = string.Empty;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"footColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string footColor
        {
            get { return _footColor; }
            set { _footColor = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// One element of PuzzleItem.chipItems. Its position in that list comes only from the order of
    /// the elements on the wire; indexId is not used by these classes to order them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PuzzleChipItem")]
    public class PuzzleChipItem : global::ProtoBuf.IExtensible
    {
        private int _indexId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int indexId
        {
            get { return _indexId; }
            set { _indexId = value; }
        }
        private int _goodsId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }
        private int _imageId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"imageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int imageId
        {
            get { return _imageId; }
            set { _imageId = value; }
        }
        /// <summary>
        /// result and flag are both bools that default to false, so only true values reach the
        /// wire.
        /// </summary>
        private bool _result;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool result
        {
            get { return _result; }
            set { _result = value; }
        }
        private bool _flag;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        /// <summary>
        /// Repeated tag 6 of AttriTypeValueItem entries, get-only like the other lists. An empty
        /// list sends nothing and reads back as empty, not null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _attrItem = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
        [global::ProtoBuf.ProtoMember(6, Name=@"attrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> attrItem
        {
            get { return _attrItem; }
        }
    
        private string _chipName = string.Empty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"chipName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string chipName
        {
            get { return _chipName; }
            set { _chipName = value; }
        }
        /// <summary>
        /// chipQuality is separate from PuzzleItem.quality; the two are not linked in these
        /// classes.
        /// </summary>
        private int _chipQuality = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"chipQuality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int chipQuality
        {
            get { return _chipQuality; }
            set { _chipQuality = value; }
        }

        private string _desc = string.Empty;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        /// <summary>
        /// maxExpend and expend are 64-bit varints at tags 10 and 11 (key bytes 0x50 and 0x58). A
        /// value such as 3,000,000,000, which is above int.MaxValue, still fits and takes five
        /// payload bytes. Copying either into an int would truncate it.
        /// </summary>
        private long _maxExpend = default(long);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"maxExpend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long maxExpend
        {
            get { return _maxExpend; }
            set { _maxExpend = value; }
        }

        private long _expend = default(long);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"expend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long expend
        {
            get { return _expend; }
            set { _expend = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Used both in PuzzleItem.puzzleSuitAttrItems and in the point level-up response, so its tag
    /// numbers must stay the same for both messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PuzzleSuitAttrItem")]
    public class PuzzleSuitAttrItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A tag 1 varint. Zero is omitted, so a row with suitNum 0 arrives holding only its
        /// attribute list.
        /// </summary>
        private int _suitNum = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"suitNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int suitNum
        {
            get { return _suitNum; }
            set { _suitNum = value; }
        }
        private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _attrItem = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
        [global::ProtoBuf.ProtoMember(2, Name=@"attrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> attrItem
        {
            get { return _attrItem; }
        }
      
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Shared by PuzzleItem (tag 5) and the level-up response (tag 3), so one layout describes
    /// strengthen data in both.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PuzzleStrengthenAttrItem")]
    public class PuzzleStrengthenAttrItem : global::ProtoBuf.IExtensible
    {
        private int _strengthenLevel = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strengthenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int strengthenLevel
        {
            get { return _strengthenLevel; }
            set { _strengthenLevel = value; }
        }
        private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _attrItem = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
        [global::ProtoBuf.ProtoMember(2, Name=@"attrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> attrItem
        {
            get { return _attrItem; }
        }
    
        /// <summary>
        /// FixedSize writes the float as four little-endian bytes after key 0x1D (field 3, wire
        /// type 5), whatever its value. Only 0.0f, which equals the default, is skipped.
        /// </summary>
        private float _rate = default(float);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float rate
        {
            get { return _rate; }
            set { _rate = value; }
        }
        /// <summary>
        /// A bool at tag 4. Only true is written.
        /// </summary>
        private bool _maxLevel = default(bool);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"maxLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool maxLevel
        {
            get { return _maxLevel; }
            set { _maxLevel = value; }
        }
		/// <summary>
		/// Has no initializer, so it starts null just like the fields that assign null explicitly.
		/// Null omits tag 5.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _goodItems;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"goodItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem goodItems
		{
			get { return _goodItems; }
			set { _goodItems = value; }
		}
		/// <summary>
		/// nextRate is an int varint at tag 6, unlike rate, which is a fixed-size float at tag 3.
		/// </summary>
		private int _nextRate = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nextRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nextRate
		{
			get { return _nextRate; }
			set { _nextRate = value; }
		}
		/// <summary>
		/// A tag 7 varint. Zero is omitted.
		/// </summary>
		private int _conditionId = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"conditionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int conditionId
		{
			get { return _conditionId; }
			set { _conditionId = value; }
		}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
