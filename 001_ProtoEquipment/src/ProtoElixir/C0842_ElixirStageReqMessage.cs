/*
 * Request message with no fields of its own, so it serializes to no bytes unless unknown fields
 * were kept from an earlier read.
 */
namespace ProtoElixir
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0842_ElixirStageReqMessage")]
	public class C0842_ElixirStageReqMessage : global::ProtoBuf.IExtensible
	{
		public C0842_ElixirStageReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The store for unknown fields is created only when createIfMissing is true, so a message
		/// without extra fields never allocates it.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
