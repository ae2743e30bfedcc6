/*
 * Wraps one jump point as an embedded protobuf message under tag 1. The member starts null, and a
 * null value is not written. A message without tag 1 decodes with jumpPoint still null, so readers
 * must check it before use.
 */
namespace ProtoMap
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0235_MapJumpPointNotifyMessage")]
    public class C0235_MapJumpPointNotifyMessage : global::ProtoBuf.IExtensible
    {
        public C0235_MapJumpPointNotifyMessage() {}
        
        private MapJumpPointDataItem _jumpPoint = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"jumpPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MapJumpPointDataItem jumpPoint
        {
            get { return _jumpPoint; }
            set { _jumpPoint = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
