#pragma warning disable 1591

namespace ProtoLife
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MakeLevelItem")]
	public partial class MakeLevelItem : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A public parameterless constructor lets protobuf-net create an instance before filling
		/// it. The field initializers then supply the defaults, so a message with no fields present
		/// decodes to zeros and empty lists.
		/// </summary>
		public MakeLevelItem() {}
		
		/// <summary>
		/// Starts at 0, the same value DefaultValue names. protobuf-net skips writing a member
		/// equal to that default, so a makeType of 0 is never sent and a reader cannot tell it
		/// apart from an absent field.
		/// </summary>
		private int _makeType = default(int);
		/// <summary>
		/// TwosComplement writes the int as a plain varint. A value of 5 takes one byte, but a
		/// negative value such as -1 is sign-extended to ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"makeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int makeType
		{
			get { return _makeType; }
			set { _makeType = value; }
		}
		private int _makeLevel = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"makeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int makeLevel
		{
			get { return _makeLevel; }
			set { _makeLevel = value; }
		}
		/// <summary>
		/// Nothing ties curExp to maxExp. Any pair of ints is stored and sent as given, including
		/// curExp above maxExp.
		/// </summary>
		private int _curExp = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curExp
		{
			get { return _curExp; }
			set { _curExp = value; }
		}
		private int _maxExp = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxExp
		{
			get { return _maxExp; }
			set { _maxExp = value; }
		}
		/// <summary>
		/// Created once and exposed without a setter, so the list is never null. protobuf-net
		/// appends each decoded element to this same instance. An empty list writes nothing for tag
		/// 5.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _attrItem = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
		/// <summary>
		/// Repeated field 5 writes one length-prefixed AttriTypeValueItem per element, in list
		/// order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name=@"attrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> attrItem
		{
			get { return _attrItem; }
		}
  
		/// <summary>
		/// Holds any fields that arrive with tags this class does not declare, so they survive a
		/// decode and re-encode. It stays null until something asks for the store.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit IExtensible member. When createIfMissing is true, the helper allocates the
		/// store through the ref into extensionObject. When it is false and nothing was stored, the
		/// helper can return null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LifeMakeDataItem")]
	public partial class LifeMakeDataItem : global::ProtoBuf.IExtensible
	{
		public LifeMakeDataItem() {}
		
		private int _indexId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}
		/// <summary>
		/// Defaults to string.Empty rather than null, so a fresh or sparse message reads back "".
		/// An empty name counts as the default and is not written.
		/// </summary>
		private string _makeName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"makeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string makeName
		{
			get { return _makeName; }
			set { _makeName = value; }
		}
		private int _specialtyType = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"specialtyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int specialtyType
		{
			get { return _specialtyType; }
			set { _specialtyType = value; }
		}
		private int _specialtyLevel = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"specialtyLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int specialtyLevel
		{
			get { return _specialtyLevel; }
			set { _specialtyLevel = value; }
		}
		private readonly global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem> _showGoodsItem = new global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"showGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem> showGoodsItem
		{
			get { return _showGoodsItem; }
		}
  
		/// <summary>
		/// needGoodsItems (tag 6) and needGoodsItems2 (tag 7) are separate repeated fields. Each
		/// decoded element goes only into the list its tag names.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem> _needGoodsItems = new global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem>();
		[global::ProtoBuf.ProtoMember(6, Name=@"needGoodsItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem> needGoodsItems
		{
			get { return _needGoodsItems; }
		}
  
		private readonly global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem> _needGoodsItems2 = new global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"needGoodsItems2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsLiteItem> needGoodsItems2
		{
			get { return _needGoodsItems2; }
		}
  
		/// <summary>
		/// A single nested message whose default is null. When null, field 8 is left out. After
		/// decoding it stays null unless the sender included it, so readers must check for null
		/// before using it.
		/// </summary>
		private ProtoCommon.TokenTypeValueItem _needTokenItems = default(ProtoCommon.TokenTypeValueItem);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"needTokenItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(ProtoCommon.TokenTypeValueItem))]
		public ProtoCommon.TokenTypeValueItem needTokenItems
		{
			get { return _needTokenItems; }
			set { _needTokenItems = value; }
		}
		private int _addExp = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"addExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int addExp
		{
			get { return _addExp; }
			set { _addExp = value; }
		}
		private int _roleLevel = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleLevel
		{
			get { return _roleLevel; }
			set { _roleLevel = value; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0977_LifeMakeReqMessage")]
	public partial class C0977_LifeMakeReqMessage : global::ProtoBuf.IExtensible
	{
		public C0977_LifeMakeReqMessage() {}
		
		/// <summary>
		/// type and indexId both default to 0. A request with both at 0 therefore encodes to zero
		/// bytes, the same as an empty request.
		/// </summary>
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _indexId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0977_LifeMakeRespMessage")]
	public partial class C0977_LifeMakeRespMessage : global::ProtoBuf.IExtensible
	{
		public C0977_LifeMakeRespMessage() {}
		
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		/// <summary>
		/// An empty errInfo is not written, so a response that never sets it arrives with "".
		/// </summary>
		private string _errInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"errInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string errInfo
		{
			get { return _errInfo; }
			set { _errInfo = value; }
		}
		/// <summary>
		/// Same null rule as needTokenItems: levelItem is only present after decoding if the sender
		/// set it.
		/// </summary>
		private MakeLevelItem _levelItem = default(MakeLevelItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"levelItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(MakeLevelItem))]
		public MakeLevelItem levelItem
		{
			get { return _levelItem; }
			set { _levelItem = value; }
		}
		/// <summary>
		/// expDiff uses TwosComplement, so a negative difference costs ten bytes.
		/// UserRoleItem.roleId instead uses ZigZag for its signed values.
		/// </summary>
		private int _expDiff = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"expDiff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int expDiff
		{
			get { return _expDiff; }
			set { _expDiff = value; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0978_LifeMineNotifyMessage")]
	public partial class C0978_LifeMineNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0978_LifeMineNotifyMessage() {}
		
		/// <summary>
		/// This roleId is a plain varint, unlike the ZigZag roleId in UserRoleItem. Values copied
		/// between the two types keep their number, but their bytes differ.
		/// </summary>
		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _actionTime = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"actionTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int actionTime
		{
			get { return _actionTime; }
			set { _actionTime = value; }
		}
		private int _actionId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"actionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int actionId
		{
			get { return _actionId; }
			set { _actionId = value; }
		}
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0979_LifeMineAutoOpenNotifyMessage")]
	public partial class C0979_LifeMineAutoOpenNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0979_LifeMineAutoOpenNotifyMessage() {}
		
		/// <summary>
		/// The only field is a bool. false is the default and is not written, so a message with
		/// open set to false encodes to zero bytes.
		/// </summary>
		private bool _open = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"open", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool open
		{
			get { return _open; }
			set { _open = value; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

#pragma warning restore 1591
