#pragma warning disable 1591

namespace ProtoLogin
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0101_UserLoginReqMessage")]
	public partial class C0101_UserLoginReqMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The parameterless constructor is what protobuf-net calls to create the object before it
		/// sets members from the wire.
		/// </summary>
		public C0101_UserLoginReqMessage() {}
		
		/// <summary>
		/// Every string in this request starts as string.Empty, never null. An empty string equals
		/// its DefaultValue and is skipped on write, so "unset" and "" look the same to the
		/// receiver.
		/// </summary>
		private string _tokenId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tokenId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tokenId
		{
			get { return _tokenId; }
			set { _tokenId = value; }
		}
		/// <summary>
		/// emulatorType (int, tag 2) and onEmulator (bool, tag 15) are independent fields. Nothing
		/// here keeps them consistent with each other.
		/// </summary>
		private int _emulatorType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"emulatorType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int emulatorType
		{
			get { return _emulatorType; }
			set { _emulatorType = value; }
		}
		private int _channelId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"channelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int channelId
		{
			get { return _channelId; }
			set { _channelId = value; }
		}
		/// <summary>
		/// langType (int, tag 4) and language (string, tag 17) are also separate. Either one, both
		/// or neither may be sent.
		/// </summary>
		private int _langType = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"langType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int langType
		{
			get { return _langType; }
			set { _langType = value; }
		}
		/// <summary>
		/// This request's protoVersion sits at tag 5, while the response's sits at tag 3. Field
		/// numbers are per message, so the two do not clash, and no code in this file compares
		/// them.
		/// </summary>
		private int _protoVersion = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"protoVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int protoVersion
		{
			get { return _protoVersion; }
			set { _protoVersion = value; }
		}
		private string _serverId = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"serverId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string serverId
		{
			get { return _serverId; }
			set { _serverId = value; }
		}
		/// <summary>
		/// imei, mac and idfa are optional strings at tags 7 to 9. Leaving any of them empty
		/// removes it from the encoded bytes entirely.
		/// </summary>
		private string _imei = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"imei", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string imei
		{
			get { return _imei; }
			set { _imei = value; }
		}
		private string _mac = string.Empty;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mac", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mac
		{
			get { return _mac; }
			set { _mac = value; }
		}
		private string _idfa = string.Empty;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"idfa", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string idfa
		{
			get { return _idfa; }
			set { _idfa = value; }
		}
		/// <summary>
		/// channelVipLevel is a plain varint int. A value of 0 is not written, so the receiver sees
		/// 0 whether it was sent or not.
		/// </summary>
		private int _channelVipLevel = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"channelVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int channelVipLevel
		{
			get { return _channelVipLevel; }
			set { _channelVipLevel = value; }
		}
		private string _ua = string.Empty;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"ua", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ua
		{
			get { return _ua; }
			set { _ua = value; }
		}
		private string _version = string.Empty;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string version
		{
			get { return _version; }
			set { _version = value; }
		}
		private string _sdkChannel = string.Empty;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"sdkChannel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sdkChannel
		{
			get { return _sdkChannel; }
			set { _sdkChannel = value; }
		}
		private int _tencentPlatform = default(int);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"tencentPlatform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tencentPlatform
		{
			get { return _tencentPlatform; }
			set { _tencentPlatform = value; }
		}
		/// <summary>
		/// A bool default of false means only true is ever written for tag 15.
		/// </summary>
		private bool _onEmulator = default(bool);
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"onEmulator", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool onEmulator
		{
			get { return _onEmulator; }
			set { _onEmulator = value; }
		}
		private string _deviceID = string.Empty;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"deviceID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string deviceID
		{
			get { return _deviceID; }
			set { _deviceID = value; }
		}
		private string _language = string.Empty;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string language
		{
			get { return _language; }
			set { _language = value; }
		}
  
		/// <summary>
		/// Stores fields with unknown tags so that they are written back out if this request is
		/// decoded and re-encoded.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CareerOpenInfoItem")]
	public partial class CareerOpenInfoItem : global::ProtoBuf.IExtensible
	{
		public CareerOpenInfoItem() {}
		
		/// <summary>
		/// career defaults to 0. male and female are separate flags, so all four true/false
		/// combinations can be expressed. When both are false, only a non-zero career is written.
		/// </summary>
		private int _career = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int career
		{
			get { return _career; }
			set { _career = value; }
		}
		private bool _male = default(bool);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"male", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool male
		{
			get { return _male; }
			set { _male = value; }
		}
		private bool _female = default(bool);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"female", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool female
		{
			get { return _female; }
			set { _female = value; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserRoleItem")]
	public partial class UserRoleItem : global::ProtoBuf.IExtensible
	{
		public UserRoleItem() {}
		
		/// <summary>
		/// ZigZag maps signed ints to unsigned before the varint step: 0 becomes 0, -1 becomes 1, 1
		/// becomes 2. Small negative ids therefore stay one byte. A reader must also use ZigZag:
		/// decoding the byte for 1 as a plain varint would yield 2.
		/// </summary>
		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}
		/// <summary>
		/// sex is an int here while CareerOpenInfoItem uses two bools. The code does not convert
		/// between the two.
		/// </summary>
		private int _sex = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}
		private int _career = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int career
		{
			get { return _career; }
			set { _career = value; }
		}
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _camp = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int camp
		{
			get { return _camp; }
			set { _camp = value; }
		}
		/// <summary>
		/// changeName is an int with default 0. Any non-zero value is sent as is; no range is
		/// enforced.
		/// </summary>
		private int _changeName = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"changeName", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int changeName
		{
			get { return _changeName; }
			set { _changeName = value; }
		}
		private int _bipResId = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"bipResId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bipResId
		{
			get { return _bipResId; }
			set { _bipResId = value; }
		}
		/// <summary>
		/// itemList uses tag 10 although it is declared before protoId at tag 9. Moving members
		/// around leaves the wire format unchanged, but renumbering a tag changes it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.RoleOutwardItem> _itemList = new global::System.Collections.Generic.List<ProtoCommon.RoleOutwardItem>();
		[global::ProtoBuf.ProtoMember(10, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.RoleOutwardItem> itemList
		{
			get { return _itemList; }
		}
  
		/// <summary>
		/// protoId carries tag 9 with the usual TwosComplement encoding and a default of 0.
		/// </summary>
		private int _protoId = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"protoId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int protoId
		{
			get { return _protoId; }
			set { _protoId = value; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0101_UserLoginRespMessage")]
	public partial class C0101_UserLoginRespMessage : global::ProtoBuf.IExtensible
	{
		public C0101_UserLoginRespMessage() {}
		
		/// <summary>
		/// type and info are a plain int and string. Defaults of 0 and "" mean a response that sets
		/// neither writes nothing for tags 1 and 2.
		/// </summary>
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private int _protoVersion = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"protoVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int protoVersion
		{
			get { return _protoVersion; }
			set { _protoVersion = value; }
		}
		/// <summary>
		/// maxRoleNum is not checked against roleList.Count. The list may hold more or fewer
		/// entries than this number says.
		/// </summary>
		private int _maxRoleNum = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxRoleNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxRoleNum
		{
			get { return _maxRoleNum; }
			set { _maxRoleNum = value; }
		}
		/// <summary>
		/// Read-only and never null. Decoding appends one UserRoleItem per occurrence of tag 5, so
		/// an account with no roles simply leaves it empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<UserRoleItem> _roleList = new global::System.Collections.Generic.List<UserRoleItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"roleList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<UserRoleItem> roleList
		{
			get { return _roleList; }
		}
  
		/// <summary>
		/// heartbeatSecond is 0 when absent. A reader that schedules anything from it must decide
		/// what 0 means.
		/// </summary>
		private int _heartbeatSecond = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"heartbeatSecond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int heartbeatSecond
		{
			get { return _heartbeatSecond; }
			set { _heartbeatSecond = value; }
		}
		private string _channelUserId = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"channelUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string channelUserId
		{
			get { return _channelUserId; }
			set { _channelUserId = value; }
		}
		/// <summary>
		/// careerOpen fills the same way as roleList, one CareerOpenInfoItem appended per tag 8
		/// entry, in arrival order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<CareerOpenInfoItem> _careerOpen = new global::System.Collections.Generic.List<CareerOpenInfoItem>();
		[global::ProtoBuf.ProtoMember(8, Name=@"careerOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<CareerOpenInfoItem> careerOpen
		{
			get { return _careerOpen; }
		}
  
		/// <summary>
		/// outSideChannel is a bool at tag 9. Only true is ever written, so an absent field reads
		/// as false.
		/// </summary>
		private bool _outSideChannel = default(bool);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"outSideChannel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool outSideChannel
		{
			get { return _outSideChannel; }
			set { _outSideChannel = value; }
		}
  
		/// <summary>
		/// The unknown-field store for the login response, created lazily by the explicit
		/// IExtensible method below it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0102_UserLoginLimiterInfoReqMessage")]
	public partial class C0102_UserLoginLimiterInfoReqMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Declares no fields, so an instance encodes to zero bytes unless extension data has been
		/// attached. The extension store below is its only state.
		/// </summary>
		public C0102_UserLoginLimiterInfoReqMessage() {}
		
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0102_UserLoginLimiterInfoRespMessage")]
	public partial class C0102_UserLoginLimiterInfoRespMessage : global::ProtoBuf.IExtensible
	{
		public C0102_UserLoginLimiterInfoRespMessage() {}
		
		/// <summary>
		/// orderIndex, waitScencod and nextReqInterval are plain ints at tags 1 to 3, each
		/// defaulting to 0. A decoded 0 may mean the sender wrote 0 or left the field out.
		/// </summary>
		private int _orderIndex = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"orderIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int orderIndex
		{
			get { return _orderIndex; }
			set { _orderIndex = value; }
		}
		private int _waitScencod = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"waitScencod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int waitScencod
		{
			get { return _waitScencod; }
			set { _waitScencod = value; }
		}
		/// <summary>
		/// Like the other two fields, nextReqInterval is a signed TwosComplement varint, so a
		/// negative value costs ten bytes on the wire.
		/// </summary>
		private int _nextReqInterval = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nextReqInterval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nextReqInterval
		{
			get { return _nextReqInterval; }
			set { _nextReqInterval = value; }
		}
  
		/// <summary>
		/// Keeps any extra tags a sender adds to this response, so re-encoding does not drop them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}

#pragma warning restore 1591
