/*
 * Defines protobuf-net message contracts that are exchanged as request and response pairs, plus
 * the nested item types those responses carry. Each class is a plain property bag. protobuf-net
 * reads and writes each property under the tag number in its ProtoMember attribute, and omits any
 * scalar whose value equals its DefaultValue. LifeMineDataLeftItem nests one MineLevelItem and a
 * list of LifeMineRightItem, and C0971_LifeMineInfoRespMessage carries a list of
 * LifeMineDataLeftItem, so that response decodes into a three-level tree. MineLevelItem is also
 * used by C0974_LifeMineLevelUpgradeRespMessage, so a change to it alters both messages. Every
 * class keeps unknown fields in an extension object, so they survive a decode and re-encode.
 */
using System.ComponentModel;
using System;
using ProtoBuf;
using System.Collections.Generic;
				

namespace ProtoLife
{

	/// <summary>
	/// Pairs a mineType with a mineLevel. On the wire, mineType 3 and mineLevel 5 encode as the
	/// four bytes 08 03 10 05: each field is a key byte (the tag shifted left three bits, with wire
	/// type 0) followed by its varint value.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MineRoleDataItem")]
	public class MineRoleDataItem : IExtensible
	{
		/// <summary>
		/// The public parameterless constructor lets protobuf-net create instances while decoding;
		/// the backing-field initializers supply every starting value.
		/// </summary>
		public MineRoleDataItem() {}
		
		/// <summary>
		/// This initializer must keep matching the DefaultValue attribute. A zero is never written,
		/// so a reader relies on the field already holding zero when the tag is absent. Changing
		/// one without the other makes an unsent field decode to the wrong value.
		/// </summary>
		private int _mineType = default(int);
		/// <summary>
		/// TwosComplement is plain varint encoding: 300 becomes the two bytes AC 02, but any
		/// negative value is sign-extended to 64 bits and always takes ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"mineType", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mineType
		{
			get { return _mineType; }
			set { _mineType = value; }
		}
		private int _mineLevel = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"mineLevel", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mineLevel
		{
			get { return _mineLevel; }
			set { _mineLevel = value; }
		}
		/// <summary>
		/// Holds any fields whose tag this class does not declare. A message decoded from a peer
		/// with a larger contract keeps those fields and writes them back out when it is
		/// re-encoded.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Called by protobuf-net rather than by application code. With createIfMissing false it
		/// returns the current store, which may be null, without allocating; with true it allocates
		/// the store on first use.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
    /// <summary>
    /// Request made of three ints. With all three left at zero the encoded message is zero bytes
    /// long, which is still a valid message and decodes back to the same zeros.
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0971_LifeMineInfoReqMessage")]
    public class C0971_LifeMineInfoReqMessage : IExtensible
    {
        public C0971_LifeMineInfoReqMessage() {}
        
        private int _type = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _goodsId = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"goodsId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int goodsId
        {
            get { return _goodsId; }
            set { _goodsId = value; }
        }
        private int _ext = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"ext", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int ext
        {
            get { return _ext; }
            set { _ext = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response whose main content is the list at tag 1, with type and ext beside it at tags 2 and
    /// 3.
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0971_LifeMineInfoRespMessage")]
    public class C0971_LifeMineInfoRespMessage : IExtensible
    {
        public C0971_LifeMineInfoRespMessage() {}
        
        /// <summary>
        /// Readonly with no setter, so protobuf-net fills the list through the getter by adding
        /// decoded items. Decoding into an instance that already holds items appends to them rather
        /// than replacing them.
        /// </summary>
        private readonly List<LifeMineDataLeftItem> _mineLeftItems = new List<LifeMineDataLeftItem>();
        /// <summary>
        /// Each element is written as its own length-prefixed entry under tag 1, repeated in list
        /// order. An empty list writes nothing, so an empty list and an absent field decode the
        /// same.
        /// </summary>
        [ProtoMember(1, Name=@"mineLeftItems", DataFormat = DataFormat.Default)]
        public List<LifeMineDataLeftItem> mineLeftItems
        {
            get { return _mineLeftItems; }
        }

        private int _type = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _ext = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"ext", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int ext
        {
            get { return _ext; }
            set { _ext = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	/// <summary>
	/// One entry of the list in C0971_LifeMineInfoRespMessage: scalar description fields, one
	/// nested MineLevelItem and a list of LifeMineRightItem, so each entry carries its own subtree.
	/// </summary>
	[Serializable, ProtoContract(Name=@"LifeMineDataLeftItem")]
	public class LifeMineDataLeftItem : IExtensible
	{
		public LifeMineDataLeftItem() {}
		
		/// <summary>
		/// Strings start as empty rather than null, and an empty string is not written, so an
		/// absent tag and an empty name decode the same.
		/// </summary>
		private string _mineName = string.Empty;
		[ProtoMember(1, IsRequired = false, Name=@"mineName", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mineName
		{
			get { return _mineName; }
			set { _mineName = value; }
		}
		private int _mineType = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"mineType", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mineType
		{
			get { return _mineType; }
			set { _mineType = value; }
		}
		private int _iconId = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"iconId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}
		private int _maxLevel = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"maxLevel", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxLevel
		{
			get { return _maxLevel; }
			set { _maxLevel = value; }
		}
		/// <summary>
		/// Stays null unless a tag 5 entry is decoded. Readers must check it before reaching curExp
		/// or the lists inside it.
		/// </summary>
		private MineLevelItem _levelItem = null;

		/// <summary>
		/// A DefaultValue of null only marks the absent state. Any instance set here is written as
		/// a sub-message even if all of its own fields are zero; such an empty one encodes as the
		/// key 2A followed by the length 00.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name=@"levelItem", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(MineLevelItem))]
		public MineLevelItem levelItem
		{
			get { return _levelItem; }
			set { _levelItem = value; }
		}

		/// <summary>
		/// Follows the same append-on-decode rule as the outer list, and each LifeMineRightItem
		/// gets its own tag 6 entry.
		/// </summary>
		private readonly List<LifeMineRightItem> _mineRightItem = new List<LifeMineRightItem>();
		[ProtoMember(6, Name=@"mineRightItem", DataFormat = DataFormat.Default)]
		public List<LifeMineRightItem> mineRightItem
		{
			get { return _mineRightItem; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Level state holding mineType, mineLevel, the curExp and maxExp counters, two
	/// TokenAndGoodsLiteItem slots, a detail string and two attribute lists. LifeMineDataLeftItem
	/// and C0974_LifeMineLevelUpgradeRespMessage both embed it, so a tag change here alters both
	/// payloads.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MineLevelItem")]
	public class MineLevelItem : IExtensible
	{
		public MineLevelItem() {}
		
		private int _mineType = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"mineType", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mineType
		{
			get { return _mineType; }
			set { _mineType = value; }
		}
		private int _mineLevel = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"mineLevel", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mineLevel
		{
			get { return _mineLevel; }
			set { _mineLevel = value; }
		}
		private int _curExp = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"curExp", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curExp
		{
			get { return _curExp; }
			set { _curExp = value; }
		}
		private int _maxExp = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"maxExp", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxExp
		{
			get { return _maxExp; }
			set { _maxExp = value; }
		}
		/// <summary>
		/// The type comes from ProtoGoodsCommon and must itself be a protobuf-net contract for this
		/// member to encode. It stays null when tag 5 is absent.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsLiteItem _liteItem = null;   
		[ProtoMember(5, IsRequired = false, Name=@"liteItem", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(ProtoGoodsCommon.TokenAndGoodsLiteItem))]
		public ProtoGoodsCommon.TokenAndGoodsLiteItem liteItem
		{
			get { return _liteItem; }
			set { _liteItem = value; }
		}
		/// <summary>
		/// A separate slot of the same type at tag 6. The two slots are independent, and either may
		/// be null while the other is set.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsLiteItem _liteTwoItem = null;   
		[ProtoMember(6, IsRequired = false, Name=@"liteTwoItem", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(ProtoGoodsCommon.TokenAndGoodsLiteItem))]
		public ProtoGoodsCommon.TokenAndGoodsLiteItem liteTwoItem
		{
			get { return _liteTwoItem; }
			set { _liteTwoItem = value; }
		}
		private string _detail = string.Empty;
		[ProtoMember(7, IsRequired = false, Name=@"detail", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}
		/// <summary>
		/// attrItem and nextAttrItem share one element type and are told apart only by tags 8 and
		/// 9. Swapping those numbers would silently exchange their contents with any peer still
		/// using the current numbering.
		/// </summary>
		private readonly List<ProtoCommon.AttriTypeValueItem> _attrItem = new List<ProtoCommon.AttriTypeValueItem>();
		[ProtoMember(8, Name=@"attrItem", DataFormat = DataFormat.Default)]
		public List<ProtoCommon.AttriTypeValueItem> attrItem
		{
			get { return _attrItem; }
		}
		private readonly List<ProtoCommon.AttriTypeValueItem> _nextAttrItem = new List<ProtoCommon.AttriTypeValueItem>();
		[ProtoMember(9, Name=@"nextAttrItem", DataFormat = DataFormat.Default)]
		public List<ProtoCommon.AttriTypeValueItem> nextAttrItem
		{
			get { return _nextAttrItem; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One entry under LifeMineDataLeftItem.mineRightItem. It holds ids, display strings, specialty
	/// and quality ints, a position given as mapId plus mapX and mapZ, and one nested
	/// ProtoCommon.TokenTypeValueItem.
	/// </summary>
	[Serializable, ProtoContract(Name=@"LifeMineRightItem")]
	public class LifeMineRightItem : IExtensible
	{
		public LifeMineRightItem() {}
		
		private int _indexId = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"indexId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}
		/// <summary>
		/// spriteId is a string here, and the C0972 and C0973 messages also carry spriteId as a
		/// string, so the value passes between these messages without conversion.
		/// </summary>
		private string _spriteId = string.Empty;
		[ProtoMember(2, IsRequired = false, Name=@"spriteId", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string spriteId
		{
			get { return _spriteId; }
			set { _spriteId = value; }
		}
		private string _spriteName = string.Empty;
		[ProtoMember(3, IsRequired = false, Name=@"spriteName", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string spriteName
		{
			get { return _spriteName; }
			set { _spriteName = value; }
		}
		private int _iconId = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"iconId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}
		private int _specialtyType = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"specialtyType", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int specialtyType
		{
			get { return _specialtyType; }
			set { _specialtyType = value; }
		}
		private int _specialtyLevel = default(int);
		[ProtoMember(6, IsRequired = false, Name=@"specialtyLevel", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int specialtyLevel
		{
			get { return _specialtyLevel; }
			set { _specialtyLevel = value; }
		}
		private int _quality = default(int);
		[ProtoMember(7, IsRequired = false, Name=@"quality", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}
		/// <summary>
		/// mapId is a string, while mapX and mapZ are varint ints. For example, mapX of -1 encodes
		/// as 48 followed by nine FF bytes and a final 01, eleven bytes in all for one coordinate.
		/// </summary>
		private string _mapId = string.Empty;
		[ProtoMember(8, IsRequired = false, Name=@"mapId", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mapId
		{
			get { return _mapId; }
			set { _mapId = value; }
		}
		private int _mapX = default(int);
		[ProtoMember(9, IsRequired = false, Name=@"mapX", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mapX
		{
			get { return _mapX; }
			set { _mapX = value; }
		}
		private int _mapZ = default(int);
		[ProtoMember(10, IsRequired = false, Name=@"mapZ", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mapZ
		{
			get { return _mapZ; }
			set { _mapZ = value; }
		}
		/// <summary>
		/// Stays null when tag 11 is absent. Tags up to 15 fit in a one-byte key, so this field's
		/// key is the single byte 5A.
		/// </summary>
		private ProtoCommon.TokenTypeValueItem _tokenTypeValueItem = null;   
		[ProtoMember(11, IsRequired = false, Name=@"tokenTypeValueItem", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(ProtoCommon.TokenTypeValueItem))]
		public ProtoCommon.TokenTypeValueItem tokenTypeValueItem
		{
			get { return _tokenTypeValueItem; }
			set { _tokenTypeValueItem = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    /// <summary>
    /// Request naming a role and a sprite by strings. With both empty nothing is written, so the
    /// receiver sees the same bytes as a default-constructed request.
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0972_LifeMineReadyReqMessage")]
    public class C0972_LifeMineReadyReqMessage : IExtensible
    {
        public C0972_LifeMineReadyReqMessage() {}
        
        private string _roleId = string.Empty;
        [ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private string _spriteId = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"spriteId", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string spriteId
        {
            get { return _spriteId; }
            set { _spriteId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response with result, errInfo and five ints, which repeats roleId and spriteId at tags 6 and
    /// 7. Those echo tags differ from tags 1 and 2 used in the request, because each message
    /// numbers its own fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0972_LifeMineReadyRespMessage")]
    public class C0972_LifeMineReadyRespMessage : IExtensible
    {
        public C0972_LifeMineReadyRespMessage() {}
        
        /// <summary>
        /// A result of 0 is not written, so a receiver cannot tell a zero result from a missing
        /// one; both decode as 0.
        /// </summary>
        private int _result = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private string _errInfo = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"errInfo", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string errInfo
        {
            get { return _errInfo; }
            set { _errInfo = value; }
        }
        private int _max = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"max", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int max
        {
            get { return _max; }
            set { _max = value; }
        }
        private int _min = default(int);
        [ProtoMember(4, IsRequired = false, Name=@"min", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int min
        {
            get { return _min; }
            set { _min = value; }
        }
        private int _speed = default(int);
        [ProtoMember(5, IsRequired = false, Name=@"speed", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int speed
        {
            get { return _speed; }
            set { _speed = value; }
        }
        private string _roleId = string.Empty;
        [ProtoMember(6, IsRequired = false, Name=@"roleId", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private string _spriteId = string.Empty;
        [ProtoMember(7, IsRequired = false, Name=@"spriteId", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string spriteId
        {
            get { return _spriteId; }
            set { _spriteId = value; }
        }
        private int _actionTime = default(int);
        [ProtoMember(8, IsRequired = false, Name=@"actionTime", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int actionTime
        {
            get { return _actionTime; }
            set { _actionTime = value; }
        }
        private int _actionId = default(int);
        [ProtoMember(9, IsRequired = false, Name=@"actionId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int actionId
        {
            get { return _actionId; }
            set { _actionId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Uses the same roleId and spriteId at tags 1 and 2 as C0972_LifeMineReadyReqMessage, plus
    /// selectId at tag 3. The bytes of a C0972 request therefore also decode as this type, with
    /// selectId left at 0.
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0973_LifeMineReqMessage")]
    public class C0973_LifeMineReqMessage : IExtensible
    {
        public C0973_LifeMineReqMessage() {}
        
        private string _roleId = string.Empty;
        [ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private string _spriteId = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"spriteId", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string spriteId
        {
            get { return _spriteId; }
            set { _spriteId = value; }
        }
        private int _selectId = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"selectId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int selectId
        {
            get { return _selectId; }
            set { _selectId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Its first four tags hold result, errInfo, roleId and spriteId.
    /// C0972_LifeMineReadyRespMessage puts roleId and spriteId at tags 6 and 7 instead, so the two
    /// responses do not share an encoding for those fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0973_LifeMineRespMessage")]
    public class C0973_LifeMineRespMessage : IExtensible
    {
        public C0973_LifeMineRespMessage() {}
        
        private int _result = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private string _errInfo = string.Empty;
        [ProtoMember(2, IsRequired = false, Name=@"errInfo", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string errInfo
        {
            get { return _errInfo; }
            set { _errInfo = value; }
        }
        private string _roleId = string.Empty;
        [ProtoMember(3, IsRequired = false, Name=@"roleId", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private string _spriteId = string.Empty;
        [ProtoMember(4, IsRequired = false, Name=@"spriteId", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string spriteId
        {
            get { return _spriteId; }
            set { _spriteId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	/// <summary>
	/// Request of three ints at tags 1 to 3. Unlike the C0972 and C0973 requests, it carries no
	/// roleId or spriteId.
	/// </summary>
	[Serializable, ProtoContract(Name=@"C0974_LifeMineLevelUpgradeReqMessage")]
	public class C0974_LifeMineLevelUpgradeReqMessage : IExtensible
	{
		public C0974_LifeMineLevelUpgradeReqMessage() {}
		
		private int _type = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _consumeType = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"consumeType", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int consumeType
		{
			get { return _consumeType; }
			set { _consumeType = value; }
		}
		private int _upgradeType = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"upgradeType", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int upgradeType
		{
			get { return _upgradeType; }
			set { _upgradeType = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
    /// <summary>
    /// Response holding result, errInfo, a full MineLevelItem and an expDiff int, with type at tag
    /// 1 ahead of result.
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0974_LifeMineLevelUpgradeRespMessage")]
    public class C0974_LifeMineLevelUpgradeRespMessage : IExtensible
    {
        public C0974_LifeMineLevelUpgradeRespMessage() {}
        
        private int _type = default(int);
        [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _result = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private string _errInfo = string.Empty;
        [ProtoMember(3, IsRequired = false, Name=@"errInfo", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string errInfo
        {
            get { return _errInfo; }
            set { _errInfo = value; }
        }
        /// <summary>
        /// Stays null unless tag 4 was sent, so a failed result that carries no level item leaves
        /// this property null.
        /// </summary>
        private MineLevelItem _levelItem = null;

        [ProtoMember(4, IsRequired = false, Name=@"levelItem", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(MineLevelItem))]
        public MineLevelItem levelItem
        {
            get { return _levelItem; }
            set { _levelItem = value; }
        }
        /// <summary>
        /// expDiff sits beside levelItem at the top level, not inside it. Replacing levelItem does
        /// not touch it, and it is written only when it is nonzero.
        /// </summary>
        private int _expDiff = default(int);
        [ProtoMember(5, IsRequired = false, Name=@"expDiff", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int expDiff
        {
            get { return _expDiff; }
            set { _expDiff = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response built around a LifeMakeDataItem list plus type, typeName, defaultIndexId, maxLevel
    /// and one MakeLevelItem. It follows the shape of the mine info response but uses its own item
    /// types.
    /// </summary>
    [Serializable, ProtoContract(Name=@"C0976_LifeMakeInfoRespMessage")]
    public class C0976_LifeMakeInfoRespMessage : IExtensible
    {
        public C0976_LifeMakeInfoRespMessage() {}
        
        /// <summary>
        /// Uses the same getter-only, append-on-decode list pattern as mineLeftItems, and an empty
        /// list writes nothing under tag 1.
        /// </summary>
        private readonly List<LifeMakeDataItem> _makeItem = new List<LifeMakeDataItem>();
        [ProtoMember(1, Name=@"makeItem", DataFormat = DataFormat.Default)]
        public List<LifeMakeDataItem> makeItem
        {
            get { return _makeItem; }
        }

        private int _type = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// typeName is declared second but uses tag 6. The tag, not the declaration order,
        /// identifies the field, so moving this property changes nothing on the wire, while
        /// renumbering it breaks existing peers.
        /// </summary>
        private string _typeName = string.Empty;
        /// <summary>
        /// Tags 1 to 6 in this class are each used once, so a new field here needs tag 7 or higher.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name=@"typeName", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string typeName
        {
            get { return _typeName; }
            set { _typeName = value; }
        }
        private int _defaultIndexId = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"defaultIndexId", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int defaultIndexId
        {
            get { return _defaultIndexId; }
            set { _defaultIndexId = value; }
        }
        private int _maxLevel = default(int);
        [ProtoMember(4, IsRequired = false, Name=@"maxLevel", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int maxLevel
        {
            get { return _maxLevel; }
            set { _maxLevel = value; }
        }
        /// <summary>
        /// Stays null when tag 5 is absent, just like the mine level item in the other responses.
        /// </summary>
        private MakeLevelItem _levelItem = null;

        [ProtoMember(5, IsRequired = false, Name=@"levelItem", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(MakeLevelItem))]
        public MakeLevelItem levelItem
        {
            get { return _levelItem; }
            set { _levelItem = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
