/*
 * Request message with one integer, instanceId, sent as protobuf field 1; protobuf-net fills and
 * writes it through the attributes, and fields it does not declare are kept in the extension
 * object.
 */
namespace ProtoInstance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0674_InstanceBossInfoReqMessage")]
	public class C0674_InstanceBossInfoReqMessage : global::ProtoBuf.IExtensible
	{
		public C0674_InstanceBossInfoReqMessage() {}

		private int _instanceId;
		/// <summary>
		/// 0 equals the declared default, so it is not written and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int instanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
