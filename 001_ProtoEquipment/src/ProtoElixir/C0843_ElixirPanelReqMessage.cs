/*
 * Panel request with no fields. It writes an empty byte sequence, and any bytes read into it end
 * up in the extension object.
 */
namespace ProtoElixir
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0843_ElixirPanelReqMessage")]
	public class C0843_ElixirPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C0843_ElixirPanelReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
