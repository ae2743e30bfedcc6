/*
 * Carries a dance notification as a protobuf-net contract. Three integer fields, role type, role
 * id and dance type, are written as plain varints under tags 1 to 3. Any field with a tag this
 * class does not declare is kept in a lazily created extension buffer, so it survives a decode and
 * re-encode.
 */
namespace ProtoMap
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0230_MapRoleDanceNotifyMessage")]
    public class C0230_MapRoleDanceNotifyMessage : global::ProtoBuf.IExtensible
    {
        public C0230_MapRoleDanceNotifyMessage() {}
        
        private int _roleType;
        /// <summary>
        /// Zero is the declared default, so a zero value is not written and a missing field decodes
        /// as zero. A negative value is sign-extended and always takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleType
        {
            get { return _roleType; }
            set { _roleType = value; }
        }
        private int _roleId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roleId
        {
            get { return _roleId; }
            set { _roleId = value; }
        }
        private int _danceType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"danceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int danceType
        {
            get { return _danceType; }
            set { _danceType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
