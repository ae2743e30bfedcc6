namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0010_SpeedUpDecideReqMessage")]
	public class C0010_SpeedUpDecideReqMessage : global::ProtoBuf.IExtensible
	{
		public C0010_SpeedUpDecideReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
