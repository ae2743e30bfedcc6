namespace ProtoHideAndSeek
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1894_HideAndSeekInfoRespMessage")]
	public class C1894_HideAndSeekInfoRespMessage : global::ProtoBuf.IExtensible
	{
		public C1894_HideAndSeekInfoRespMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
