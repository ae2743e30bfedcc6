#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ProtoBubble
{

    /// <summary>
    /// Tags 1 to 9 map one to one onto the nine properties. Renaming a property leaves the wire
    /// format as it is, but renumbering a tag makes existing peers read that value into a different
    /// field or into the extension buffer.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"BubbleRoleItem")]
    [global::System.Serializable]
    public class BubbleRoleItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates instances through this parameterless constructor before it assigns
        /// the fields found on the wire, so the field initializers, such as string.Empty, have
        /// already run.
        /// </summary>
        public BubbleRoleItem() {}
        
        private int _roleId;
        /// <summary>
        /// TwosComplement writes the int as a plain varint. A roleId of 300 takes two bytes, but
        /// any negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        /// <summary>
        /// Because the field starts at string.Empty, a message without tag 2 reads back as an empty
        /// name rather than null. With the "" default, the serializer also leaves an empty name off
        /// the wire when writing.
        /// </summary>
        private string _roleName = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string roleName
        {
            get { return _roleName; }
            set { _roleName = value; }
        }
        private int _roleCareer;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleCareer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleCareer
        {
            get { return _roleCareer; }
            set { _roleCareer = value; }
        }
        private int _roleLevel;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleLevel
        {
            get { return _roleLevel; }
            set { _roleLevel = value; }
        }
        private int _roleBattleScore;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roleBattleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleBattleScore
        {
            get { return _roleBattleScore; }
            set { _roleBattleScore = value; }
        }
        private int _roleCampId;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"roleCampId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleCampId
        {
            get { return _roleCampId; }
            set { _roleCampId = value; }
        }
        private string _guildName = string.Empty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string guildName
        {
            get { return _guildName; }
            set { _guildName = value; }
        }
        private int _headIcon;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"headIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int headIcon
        {
            get { return _headIcon; }
            set { _headIcon = value; }
        }
        private int _headIconBg;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"headIconBg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int headIconBg
        {
            get { return _headIconBg; }
            set { _headIconBg = value; }
        }
        /// <summary>
        /// Holds wire fields whose tags this class does not declare. GetExtensionObject creates the
        /// buffer only when createIfMissing is true, so a message with no unknown fields carries no
        /// buffer.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// curNum and maxNum are independent ints. Nothing here keeps curNum at or below maxNum, so a
    /// reader gets whatever pair was sent, for example 5 and 4.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"BubbleTeamItem")]
    [global::System.Serializable]
    public class BubbleTeamItem : global::ProtoBuf.IExtensible
    {
        public BubbleTeamItem() {}
        
        private int _teamId;
        /// <summary>
        /// A teamId of 0 equals the default and is not written, so a receiver cannot tell a sent 0
        /// from an absent tag 1. The same holds for every int here that carries a default(int)
        /// value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int teamId
        {
            get { return _teamId; }
            set { _teamId = value; }
        }
        private int _curNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int curNum
        {
            get { return _curNum; }
            set { _curNum = value; }
        }
        private int _maxNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxNum
        {
            get { return _maxNum; }
            set { _maxNum = value; }
        }
        private int _targetIndex;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"targetIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int targetIndex
        {
            get { return _targetIndex; }
            set { _targetIndex = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name=@"C1009_BubbleReplyReqMessage")]
    [global::System.Serializable]
    public class C1009_BubbleReplyReqMessage : global::ProtoBuf.IExtensible
    {
        public C1009_BubbleReplyReqMessage() {}
        
        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// The role ids travel as one length-delimited string under tag 2. The serializer does not
        /// parse or check any structure inside it.
        /// </summary>
        private string _roleIds = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string roleIds
        {
            get { return _roleIds; }
            set { _roleIds = value; }
        }
        /// <summary>
        /// false matches the default and is not written, so an absent tag 3 and an explicit false
        /// decode the same way. Only true appears on the wire.
        /// </summary>
        private bool _agree;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"agree", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool agree
        {
            get { return _agree; }
            set { _agree = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
