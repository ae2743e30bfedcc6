/*
 * Declares protobuf-net contracts for the Msdk messages: a role-info request and its reply, a VIP
 * reply, a popup notification, and three small requests, one of which nests a
 * ProtoCommon.PlatformTokenItem. The role-info request and reply share opType, targetRoleId,
 * targetOpenId and clientContext, but not under the same field numbers. In particular,
 * clientContext is tag 3 in the request and tag 9 in the reply, and targetOpenId is tag 4 in the
 * request and tag 3 in the reply, so code copying between them must go by property. Each class
 * uses the same pattern: a backing field, a tagged property, a DefaultValue equal to the initial
 * value so that defaults are not written, and an IExtensible hook that keeps unknown fields.
 */
using ProtoBuf;

///C3500_MsdkRoleInfoReqMessage
namespace ProtoMsdk
{
    [global::ProtoBuf.ProtoContract(Name = @"C3500_MsdkRoleInfoReqMessage")]
    [System.Serializable]
    public partial class C3500_MsdkRoleInfoReqMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Parameterless constructor that protobuf-net calls before reading fields into the new
        /// instance.
        /// </summary>
        public C3500_MsdkRoleInfoReqMessage() { }

        private int _opType;

        /// <summary>
        /// Field 1, a varint. An opType of 0 is not written and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"opType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int opType
        {
            get { return _opType; }
            set { _opType = value; }
        }
        private int _targetRoleId;

        /// <summary>
        /// Field 2 in both the request and the reply.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"targetRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int targetRoleId
        {
            get { return _targetRoleId; }
            set { _targetRoleId = value; }
        }
        private int _clientContext;

        /// <summary>
        /// Tag 3 here but tag 9 in C3500_MsdkRoleInfoRespMessage. Changing either number breaks
        /// existing readers, since the number and not the name identifies the field on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"clientContext", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int clientContext
        {
            get { return _clientContext; }
            set { _clientContext = value; }
        }
        /// <summary>
        /// Field 4. Strings are sent as UTF-8 with a length prefix, so "abc" becomes 0x22 0x03 0x61
        /// 0x62 0x63, and the initial "" is omitted.
        /// </summary>
        private string _targetOpenId = "";

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"targetOpenId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string targetOpenId
        {
            get { return _targetOpenId; }
            set { _targetOpenId = value; }
        }
        /// <summary>
        /// Keeps undeclared fields across a read and a rewrite; it is created only when
        /// GetExtensionObject is called with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}



///C3500_MsdkRoleInfoRespMessage
namespace ProtoMsdk
{
    [global::ProtoBuf.ProtoContract(Name = @"C3500_MsdkRoleInfoRespMessage")]
    [System.Serializable]
    public partial class C3500_MsdkRoleInfoRespMessage : global::ProtoBuf.IExtensible
    {
        public C3500_MsdkRoleInfoRespMessage() { }

        private int _opType;

        /// <summary>
        /// Field 1 in the reply, the same tag as in the request.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"opType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int opType
        {
            get { return _opType; }
            set { _opType = value; }
        }
        private int _targetRoleId;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"targetRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int targetRoleId
        {
            get { return _targetRoleId; }
            set { _targetRoleId = value; }
        }
        private string _targetOpenId = "";

        /// <summary>
        /// Tag 3 here, written with tag byte 0x1A, whereas the request uses tag 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"targetOpenId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string targetOpenId
        {
            get { return _targetOpenId; }
            set { _targetOpenId = value; }
        }
        /// <summary>
        /// The share strings at tags 4 to 8 each start as "" to match their DefaultValue, so any
        /// left unset add nothing to the payload.
        /// </summary>
        private string _shareContext = "";

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"shareContext", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string shareContext
        {
            get { return _shareContext; }
            set { _shareContext = value; }
        }
        private string _shareTitle = "";

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"shareTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string shareTitle
        {
            get { return _shareTitle; }
            set { _shareTitle = value; }
        }
        private string _shareDesc = "";

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"shareDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string shareDesc
        {
            get { return _shareDesc; }
            set { _shareDesc = value; }
        }
        private string _shareExtData = "";

        /// <summary>
        /// Tag 7 here, but the same-named member of C3505_MsdkShareCallBackReqMessage is tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"shareExtData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string shareExtData
        {
            get { return _shareExtData; }
            set { _shareExtData = value; }
        }
        private string _shareUrl = "";

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"shareUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string shareUrl
        {
            get { return _shareUrl; }
            set { _shareUrl = value; }
        }
        private int _clientContext;

        /// <summary>
        /// Tag 9 is written with tag byte 0x48 ((9 &lt;&lt; 3) | 0), so a clientContext of 1
        /// becomes 0x48 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"clientContext", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int clientContext
        {
            get { return _clientContext; }
            set { _clientContext = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}



///C3501_MsdkUserVipRespMessage
namespace ProtoMsdk
{
    [global::ProtoBuf.ProtoContract(Name = @"C3501_MsdkUserVipRespMessage")]
    [System.Serializable]
    public partial class C3501_MsdkUserVipRespMessage : global::ProtoBuf.IExtensible
    {
        public C3501_MsdkUserVipRespMessage() { }

        private int _vipType;

        /// <summary>
        /// Fields 1 and 2 are both varints. When both are zero the message encodes to nothing, and
        /// the reader gets zeros either way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"vipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vipType
        {
            get { return _vipType; }
            set { _vipType = value; }
        }
        private int _vipLevel;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vipLevel
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}



///C3502_MsdkPopupNotifyMessage
namespace ProtoMsdk
{
    [global::ProtoBuf.ProtoContract(Name = @"C3502_MsdkPopupNotifyMessage")]
    [System.Serializable]
    public partial class C3502_MsdkPopupNotifyMessage : global::ProtoBuf.IExtensible
    {
        public C3502_MsdkPopupNotifyMessage() { }

        private int _type;

        /// <summary>
        /// Field 1. A type of 0 is not sent, so a reader cannot tell it from an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _msg = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        private string _title = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        private string _trace_id = "";

        /// <summary>
        /// The wire name keeps the underscore form given in Name, matching the property name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"trace_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string trace_id
        {
            get { return _trace_id; }
            set { _trace_id = value; }
        }
        private string _json_str = "";

        /// <summary>
        /// Carried as an ordinary length-delimited string; the contract does not check its
        /// contents.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"json_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string json_str
        {
            get { return _json_str; }
            set { _json_str = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}



///C3503_MsdkQQGoVipReqMessage
namespace ProtoMsdk
{
    [global::ProtoBuf.ProtoContract(Name = @"C3503_MsdkQQGoVipReqMessage")]
    [System.Serializable]
    public partial class C3503_MsdkQQGoVipReqMessage : global::ProtoBuf.IExtensible
    {
        public C3503_MsdkQQGoVipReqMessage() { }

        private ProtoCommon.PlatformTokenItem _platTokenItem;

        /// <summary>
        /// Nested ProtoCommon message under field 1. It is omitted while null, which leaves the
        /// request empty on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"platTokenItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ProtoCommon.PlatformTokenItem))]
        public ProtoCommon.PlatformTokenItem platTokenItem
        {
            get { return _platTokenItem; }
            set { _platTokenItem = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}



///C3504_MsdkGoGameCenterIntroReqMessage
namespace ProtoMsdk
{
    [global::ProtoBuf.ProtoContract(Name = @"C3504_MsdkGoGameCenterIntroReqMessage")]
    [System.Serializable]
    public partial class C3504_MsdkGoGameCenterIntroReqMessage : global::ProtoBuf.IExtensible
    {
        public C3504_MsdkGoGameCenterIntroReqMessage() { }

        private int _platformType;

        /// <summary>
        /// Field 1 varint. Zero is omitted, so the default platformType produces an empty request.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"platformType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int platformType
        {
            get { return _platformType; }
            set { _platformType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}



///C3505_MsdkShareCallBackReqMessage
namespace ProtoMsdk
{
    [global::ProtoBuf.ProtoContract(Name = @"C3505_MsdkShareCallBackReqMessage")]
    [System.Serializable]
    public partial class C3505_MsdkShareCallBackReqMessage : global::ProtoBuf.IExtensible
    {
        public C3505_MsdkShareCallBackReqMessage() { }

        private string _shareExtData = "";

        /// <summary>
        /// Tag 1 here. The reply's shareExtData is tag 7, so the two messages cannot be decoded as
        /// each other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"shareExtData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string shareExtData
        {
            get { return _shareExtData; }
            set { _shareExtData = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
