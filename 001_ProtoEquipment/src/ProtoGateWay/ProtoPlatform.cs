/*
 * Defines the protobuf-net message contracts for version checking, login, and fetching notices.
 * Each class is only a data holder: public get/set properties map one-to-one onto numbered
 * protobuf fields, and there is no logic beyond field storage. The tag number in each ProtoMember
 * attribute is what identifies a field on the wire, not the property name or its place in the
 * source. PlayFriendItem (and the unshown AreaItem) are nested inside the login response as
 * repeated fields. Every class keeps an extension store so that fields it does not declare survive
 * a read-and-write round trip.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ProtoGateWay
{
    /// <summary>
    /// Request contract with thirteen optional fields, tags 1 to 13, mixing varint-encoded ints and
    /// length-delimited strings. The class only stores values. Whatever the caller assigns before
    /// serializing, including timestamp and sign, goes onto the wire unchanged.
    /// </summary>
    [ProtoContract(Name = @"C5102_VersionCheckSafeReqMessage")]
    [Serializable]
	public class C5102_VersionCheckSafeReqMessage : IExtensible
	{
		/// <summary>
		/// The int backing fields all start at 0. That matches their DefaultValue(0), so
		/// protobuf-net writes none of them until they are set to something else, and a reader that
		/// gets no value keeps 0.
		/// </summary>
		private int _appId = default(int);
		private int _channelId = default(int);
		/// <summary>
		/// The ip field is a plain int encoded as TwosComplement, which is an ordinary varint. Any
		/// value with the top bit set counts as negative and takes ten bytes; for example, -1
		/// encodes as ten bytes, not four.
		/// </summary>
		private int _ip = default(int);
		private int _haveCard = default(int);
		private int _packageType = default(int);
		private int _timestamp = default(int);

        /// <summary>
        /// Tag 1 is the field's identity in the binary form, and the Name only labels it in the
        /// schema. Renumbering a tag, or reusing it for another field, makes this class unreadable
        /// to peers that still use the old numbering.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"appId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int appId
        {
            get { return _appId; }
            set { _appId = value; }
        }

        /// <summary>
        /// String fields start as string.Empty to match DefaultValue(""). An empty string is
        /// therefore not written, and a reader that sees no tag 2 ends up with "" rather than null.
        /// </summary>
        private string _codeVersion = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"codeVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string codeVersion
        {
            get { return _codeVersion; }
            set { _codeVersion = value; }
        }

        private string _phone = string.Empty;
        [ProtoMember(3, IsRequired = false, Name = @"phone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        private string _ua = string.Empty;
        [ProtoMember(4, IsRequired = false, Name = @"ua", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string ua
        {
            get { return _ua; }
            set { _ua = value; }
        }

        private string _resType = string.Empty;
        [ProtoMember(5, IsRequired = false, Name = @"resType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string resType
        {
            get { return _resType; }
            set { _resType = value; }
        }

        /// <summary>
        /// channelId is tag 6 even though its backing field is declared among the first ones. Only
        /// the ProtoMember number decides where it sits in the serialized message.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"channelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int channelId
        {
            get { return _channelId; }
            set { _channelId = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"ip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        private string _resVersion = string.Empty;
        [ProtoMember(8, IsRequired = false, Name = @"resVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string resVersion
        {
            get { return _resVersion; }
            set { _resVersion = value; }
        }

        [ProtoMember(9, IsRequired = false, Name = @"haveCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int haveCard
        {
            get { return _haveCard; }
            set { _haveCard = value; }
        }

        [ProtoMember(10, IsRequired = false, Name = @"packageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int packageType
        {
            get { return _packageType; }
            set { _packageType = value; }
        }

        private string _packageSign = string.Empty;
        [ProtoMember(11, IsRequired = false, Name = @"packageSign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string packageSign
        {
            get { return _packageSign; }
            set { _packageSign = value; }
        }

        /// <summary>
        /// timestamp (tag 12) is an int like the rest, so a value of 0 is never sent. A receiver
        /// cannot tell an explicit 0 apart from a missing field.
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        private string _sign = string.Empty;
        [ProtoMember(13, IsRequired = false, Name = @"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string sign
        {
            get { return _sign; }
            set { _sign = value; }
        }

        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare. It stays null
        /// until protobuf-net asks for it with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation that protobuf-net calls during reading and writing.
        /// Extensible.GetExtensionObject creates the store lazily through the ref parameter, so
        /// unknown fields are kept and written back out on re-serialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Nested message type used as the element of C5211_UserLoginRespMessage.playFriends. Its
    /// fifteen fields use tags 1 to 15, so every field key fits in a single byte.
    /// </summary>
    [ProtoContract(Name = @"PlayFriendItem")]
    [Serializable]
	public class PlayFriendItem : IExtensible
	{
		private int _roleLevel = default(int);
		private int _serverId = default(int);
		private int _career = default(int);

        /// <summary>
        /// roleLevel, serverId and career are declared at the top but carry tags 1, 2 and 6. Moving
        /// the declarations around has no effect on the encoding.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int roleLevel
        {
            get { return _roleLevel; }
            set { _roleLevel = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"serverId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int serverId
        {
            get { return _serverId; }
            set { _serverId = value; }
        }

        private string _nickName = string.Empty;
        [ProtoMember(3, IsRequired = false, Name = @"nickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string nickName
        {
            get { return _nickName; }
            set { _nickName = value; }
        }

        private string _figureurl = string.Empty;
        [ProtoMember(4, IsRequired = false, Name = @"figureurl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string figureurl
        {
            get { return _figureurl; }
            set { _figureurl = value; }
        }

        private string _serverName = string.Empty;
        [ProtoMember(5, IsRequired = false, Name = @"serverName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string serverName
        {
            get { return _serverName; }
            set { _serverName = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = @"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int career
        {
            get { return _career; }
            set { _career = value; }
        }

        private string _roleId = string.Empty;
        [ProtoMember(7, IsRequired = false, Name = @"roleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }

        /// <summary>
        /// These backing fields have no initializer, so they start at 0 or false. That equals their
        /// DefaultValue, so they behave the same as the explicitly initialized fields above.
        /// </summary>
        private int _battleScore;
        [ProtoMember(8, IsRequired = false, Name = @"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int battleScore
        {
            get { return _battleScore; }
            set { _battleScore = value; }
        }

        /// <summary>
        /// A bool with DataFormat.Default is written as a varint 0 or 1. Because false matches
        /// DefaultValue(false), only true values appear on the wire.
        /// </summary>
        private bool _startFromGameCenter;
        [ProtoMember(9, IsRequired = false, Name = @"startFromGameCenter", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool startFromGameCenter
        {
            get { return _startFromGameCenter; }
            set { _startFromGameCenter = value; }
        }

        private int _lastLoginDateSec;
        [ProtoMember(10, IsRequired = false, Name = @"lastLoginDateSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int lastLoginDateSec
        {
            get { return _lastLoginDateSec; }
            set { _lastLoginDateSec = value; }
        }

        private int _vipType;
        [ProtoMember(11, IsRequired = false, Name = @"vipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int vipType
        {
            get { return _vipType; }
            set { _vipType = value; }
        }

        private bool _canSend;
        [ProtoMember(12, IsRequired = false, Name = @"canSend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool canSend
        {
            get { return _canSend; }
            set { _canSend = value; }
        }

        private bool _canRecv;
        [ProtoMember(13, IsRequired = false, Name = @"canRecv", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool canRecv
        {
            get { return _canRecv; }
            set { _canRecv = value; }
        }

        private bool _canRecall;
        [ProtoMember(14, IsRequired = false, Name = @"canRecall", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool canRecall
        {
            get { return _canRecall; }
            set { _canRecall = value; }
        }

        /// <summary>
        /// Initialized with "" rather than string.Empty. Both are the same value, so it still
        /// matches DefaultValue("") and an unset openId is not written.
        /// </summary>
        private string _openId = "";
        [ProtoMember(15, IsRequired = false, Name = @"openId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string openId
        {
            get { return _openId; }
            set { _openId = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Response contract carrying a status code, info text, tokenId and userId alongside two
    /// repeated nested lists. Like the other contracts, it holds data only and does not interpret
    /// status or any other value.
    /// </summary>
    [ProtoContract(Name = @"C5211_UserLoginRespMessage")]
    [Serializable]
	public class C5211_UserLoginRespMessage : IExtensible
	{
		private int _status = default(int);
		private int _securityLevel = default(int);
		private int _userType = default(int);
		private bool _txRealNamePop = default(bool);

        [ProtoMember(1, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }

        private string _info = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string info
        {
            get { return _info; }
            set { _info = value; }
        }

        private string _tokenId = string.Empty;
        [ProtoMember(3, IsRequired = false, Name = @"tokenId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string tokenId
        {
            get { return _tokenId; }
            set { _tokenId = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"securityLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int securityLevel
        {
            get { return _securityLevel; }
            set { _securityLevel = value; }
        }

        /// <summary>
        /// A read-only list with no setter, so protobuf-net fills it by calling Add on the existing
        /// instance. Deserializing into an object that already holds areas appends to it rather
        /// than replacing it, and an empty list writes nothing for tag 5.
        /// </summary>
        private readonly List<AreaItem> _areas = new List<AreaItem>();
        [ProtoMember(5, Name = @"areas", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AreaItem> areas
        {
            get { return _areas; }
        }

        private string _userId = string.Empty;
        [ProtoMember(6, IsRequired = false, Name = @"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"userType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int userType
        {
            get { return _userType; }
            set { _userType = value; }
        }

        /// <summary>
        /// Each PlayFriendItem is written as its own length-delimited tag 8 entry in the order the
        /// list holds them. Readers rebuild the list in that same order.
        /// </summary>
        private readonly List<PlayFriendItem> _playFriends = new List<PlayFriendItem>();
        [ProtoMember(8, Name = @"playFriends", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PlayFriendItem> playFriends
        {
            get { return _playFriends; }
        }

        /// <summary>
        /// A bool with DataFormat.Default, so it is present in the message only when true.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"txRealNamePop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool txRealNamePop
        {
            get { return _txRealNamePop; }
            set { _txRealNamePop = value; }
        }
        /// <summary>
        /// Store for undeclared tags, used by the explicit GetExtensionObject below, exactly as in
        /// the other contracts.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

       
    }

    /// <summary>
    /// Login request contract with twenty optional fields, tags 1 to 20. Tags 16 to 20 need a
    /// two-byte field key, while the lower ones need one. Some backing fields are declared after
    /// their properties, which does not affect the encoding.
    /// </summary>
    [ProtoContract(Name = @"C5212_UserLoginSafeReqMessage")]
    [Serializable]
    public class C5212_UserLoginSafeReqMessage : IExtensible
    {
        private string _passportId = string.Empty;
        [ProtoMember(1, IsRequired = false, Name = @"passportId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string passportId
        {
            get { return _passportId; }
            set { _passportId = value; }
        }

        /// <summary>
        /// passwd is an ordinary string field. The class applies no transformation, so whatever the
        /// caller assigns is what protobuf-net serializes under tag 2.
        /// </summary>
        private string _passwd = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"passwd", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string passwd
        {
            get { return _passwd; }
            set { _passwd = value; }
        }

        private int _langType = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"langType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int langType
        {
            get { return _langType; }
            set { _langType = value; }
        }

        private int _appId = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"appId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int appId
        {
            get { return _appId; }
            set { _appId = value; }
        }

        private int _osType = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"osType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int osType
        {
            get { return _osType; }
            set { _osType = value; }
        }

        private int _firstLogin = default(int);
        [ProtoMember(6, IsRequired = false, Name = @"firstLogin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int firstLogin
        {
            get { return _firstLogin; }
            set { _firstLogin = value; }
        }

        private string _ua = string.Empty;
        [ProtoMember(7, IsRequired = false, Name = @"ua", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string ua
        {
            get { return _ua; }
            set { _ua = value; }
        }

        private string _phone = string.Empty;
        [ProtoMember(8, IsRequired = false, Name = @"phone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }

        private int _channelId = default(int);
        [ProtoMember(9, IsRequired = false, Name = @"channelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int channelId
        {
            get { return _channelId; }
            set { _channelId = value; }
        }

        private string _resType = string.Empty;
        [ProtoMember(10, IsRequired = false, Name = @"resType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string resType
        {
            get { return _resType; }
            set { _resType = value; }
        }

        private int _ip = default(int);
        [ProtoMember(11, IsRequired = false, Name = @"ip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        private string _connectType = string.Empty;
        [ProtoMember(12, IsRequired = false, Name = @"connectType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string connectType
        {
            get { return _connectType; }
            set { _connectType = value; }
        }

        private string _imei = string.Empty;
        [ProtoMember(13, IsRequired = false, Name = @"imei", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string imei
        {
            get { return _imei; }
            set { _imei = value; }
        }

        private string _codeVersion = string.Empty;
        [ProtoMember(14, IsRequired = false, Name = @"codeVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string codeVersion
        {
            get { return _codeVersion; }
            set { _codeVersion = value; }
        }

        private string _resVersion = string.Empty;
        [ProtoMember(15, IsRequired = false, Name = @"resVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string resVersion
        {
            get { return _resVersion; }
            set { _resVersion = value; }
        }

        private string _subChannelId = string.Empty;
        [ProtoMember(16, IsRequired = false, Name = @"subChannelId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string subChannelId
        {
            get { return _subChannelId; }
            set { _subChannelId = value; }
        }

        private string _versionToken = string.Empty;
        [ProtoMember(17, IsRequired = false, Name = @"versionToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string versionToken
        {
            get { return _versionToken; }
            set { _versionToken = value; }
        }

        /// <summary>
        /// The property comes before its backing field _timestamp. C# allows fields to be declared
        /// anywhere in the class, and serialization follows the tag, so tag 18 is unaffected.
        /// </summary>
        [ProtoMember(18, IsRequired = false, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        private int _timestamp = default(int);

        private string _sign = string.Empty;
        [ProtoMember(19, IsRequired = false, Name = @"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string sign
        {
            get { return _sign; }
            set { _sign = value; }
        }

        /// <summary>
        /// cooperationMode is the highest tag in this message (20). A peer whose contract stops at
        /// 19 keeps this value in its own extension store instead of dropping it, as long as that
        /// peer is also IExtensible.
        /// </summary>
        [ProtoMember(20, IsRequired = false, Name = @"cooperationMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cooperationMode
        {
            get { return _cooperationMode; }
            set { _cooperationMode = value; }
        }
        private int _cooperationMode = default(int);

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Small request contract with only appId (tag 1) and channelId (tag 2). It is paired by its
    /// C6101 number with C6101_GalaxyNoticeGetRespMessage.
    /// </summary>
    [ProtoContract(Name = @"C6101_GalaxyNoticeGetReqMessage")]
    [Serializable]
	public class C6101_GalaxyNoticeGetReqMessage : IExtensible
	{
		private int _appId = default(int);
		private int _channelId = default(int);
        
        [ProtoMember(1, IsRequired = false, Name = @"appId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int appId
        {
            get { return _appId; }
            set { _appId = value; }
        }
        
        [ProtoMember(2, IsRequired = false, Name = @"channelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int channelId
        {
            get { return _channelId; }
            set { _channelId = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response contract with a state code, msg, title and content. Here appId and channelId sit at
    /// tags 3 and 4, not the 1 and 2 they use in the request, so tag numbers must be checked per
    /// message and never copied across.
    /// </summary>
    [ProtoContract(Name = @"C6101_GalaxyNoticeGetRespMessage")]
    [Serializable]
	public class C6101_GalaxyNoticeGetRespMessage : IExtensible
	{
		private int _state = default(int);
		private int _appId = default(int);
		private int _channelId = default(int);

        /// <summary>
        /// An int state code encoded as a varint. It is omitted when 0, so a reader sees 0 both for
        /// an explicit 0 and for an absent field.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        private string _msg = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"appId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int appId
        {
            get { return _appId; }
            set { _appId = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"channelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int channelId
        {
            get { return _channelId; }
            set { _channelId = value; }
        }

        /// <summary>
        /// title and content are plain strings. They are omitted when empty, and a reader then gets
        /// "".
        /// </summary>
        private string _title = string.Empty;
        [ProtoMember(5, IsRequired = false, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }

        private string _content = string.Empty;
        [ProtoMember(6, IsRequired = false, Name = @"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        /// <summary>
        /// Store for unknown tags, filled lazily through the explicit GetExtensionObject below.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
