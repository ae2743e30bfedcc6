/*
 * Reports a changed owner for one role as a protobuf-net message: role type as a plain varint at
 * tag 1, role id as a ZigZag varint at tag 2, and the owner name as a UTF-8 string at tag 3. Zero
 * ints and an empty name are left out when writing. Fields whose tags are not declared here are
 * kept in a lazily created extension buffer.
 */
namespace ProtoMap
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0231_NpcOwnerChangedNotifyMessage")]
    public class C0231_NpcOwnerChangedNotifyMessage : global::ProtoBuf.IExtensible
    {
        public C0231_NpcOwnerChangedNotifyMessage() {}
        
        private int _roleType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleType
        {
            get { return _roleType; }
            set { _roleType = value; }
        }
        private int _roleId;
        /// <summary>
        /// ZigZag sends -1 as 1 and 1 as 2, so small negative ids stay one byte. The peer must
        /// encode this tag as sint32 too.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private string _ownerName = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ownerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ownerName
        {
            get { return _ownerName; }
            set { _ownerName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
