/*
 * Response with no data fields, so its body is empty apart from any kept extension data; the
 * ProtoAlchemy enum gives this name the value 1730.
 */
namespace ProtoAlchemy
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1730_AlchemyPanelRespMessage")]
	public class C1730_AlchemyPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1730_AlchemyPanelRespMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
