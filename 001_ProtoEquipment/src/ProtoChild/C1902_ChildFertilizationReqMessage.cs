/*
 * Protobuf-net contract with one int field, methodId, on tag 1. A zero value matches the declared
 * default and is left off the wire. Tags this class does not declare are kept in the extension
 * object, so they survive a decode and re-encode.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1902_ChildFertilizationReqMessage")]
	public class C1902_ChildFertilizationReqMessage : global::ProtoBuf.IExtensible
	{
		public C1902_ChildFertilizationReqMessage() {}

		private int _methodId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"methodId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int methodId
		{
			get { return _methodId; }
			set { _methodId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
