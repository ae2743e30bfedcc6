/*
 * Declares the protobuf-net pair for the offline experience panel: an empty request and a reply
 * with four int fields. The request declares no members, so it encodes to zero bytes and only its
 * message type carries meaning. The reply's fields are varints that are omitted when zero.
 */
using ProtoBuf;

///C0980_OfflineExpPanelReqMessage
namespace ProtoOffline
{
    [global::ProtoBuf.ProtoContract(Name = @"C0980_OfflineExpPanelReqMessage")]
    [System.Serializable]
    public partial class C0980_OfflineExpPanelReqMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Parameterless constructor used by protobuf-net; with no declared fields, decoding only
        /// fills the extension holder, if anything.
        /// </summary>
        public C0980_OfflineExpPanelReqMessage() { }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}



///C0980_OfflineExpPanelRespMessage
namespace ProtoOffline
{
    [global::ProtoBuf.ProtoContract(Name = @"C0980_OfflineExpPanelRespMessage")]
    [System.Serializable]
    public partial class C0980_OfflineExpPanelRespMessage : global::ProtoBuf.IExtensible
    {
        public C0980_OfflineExpPanelRespMessage() { }

        private int _totalExp;

        /// <summary>
        /// Field 1, an int varint, so values are limited to the int range of −2,147,483,648 to
        /// 2,147,483,647. A totalExp of 0 is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"totalExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int totalExp
        {
            get { return _totalExp; }
            set { _totalExp = value; }
        }
        private int _tokenValue;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"tokenValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tokenValue
        {
            get { return _tokenValue; }
            set { _tokenValue = value; }
        }
        private int _offlineTime;

        /// <summary>
        /// Tag 3 is written with tag byte 0x18, so an offlineTime of 300 becomes 0x18 0xAC 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"offlineTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int offlineTime
        {
            get { return _offlineTime; }
            set { _offlineTime = value; }
        }
        private int _tokenType;

        /// <summary>
        /// Field 4, which follows tokenValue at field 2. Zero is omitted, so a reader sees 0 for
        /// both an unset and an absent tokenType.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"tokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tokenType
        {
            get { return _tokenType; }
            set { _tokenType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
