/*
 * Sends one target identifier as protobuf field 1 in varint form; it is omitted when 0, so a
 * request built without setting targetId carries no bytes of its own.
 */
namespace ProtoLook
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1510_LookRoleReqMessage")]
	public class C1510_LookRoleReqMessage : global::ProtoBuf.IExtensible
	{
		public C1510_LookRoleReqMessage() {}

		private int _targetId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetId
		{
			get { return _targetId; }
			set { _targetId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
