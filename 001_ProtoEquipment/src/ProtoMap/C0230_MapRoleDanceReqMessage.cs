/*
 * Holds the single dance type a client asks for, sent as a protobuf varint under tag 1. A zero
 * value is left out on the wire and reads back as zero, and fields with undeclared tags go into
 * the extension buffer.
 */
namespace ProtoMap
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0230_MapRoleDanceReqMessage")]
    public class C0230_MapRoleDanceReqMessage : global::ProtoBuf.IExtensible
    {
        public C0230_MapRoleDanceReqMessage() {}
        
        private int _danceType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"danceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
