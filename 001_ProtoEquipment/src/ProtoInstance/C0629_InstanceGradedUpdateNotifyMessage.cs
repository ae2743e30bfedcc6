/*
 * Wraps a single int instanceType as a protobuf-net message under tag 1, plus an extension slot
 * that holds any other tags read from the wire.
 */
namespace ProtoInstance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0629_InstanceGradedUpdateNotifyMessage")]
	public class C0629_InstanceGradedUpdateNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0629_InstanceGradedUpdateNotifyMessage() {}

		/// <summary>
		/// When instanceType is 0 the message body is empty, because the default is not written.
		/// </summary>
		private int _instanceType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"instanceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int instanceType
		{
			get { return _instanceType; }
			set { _instanceType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
