/*
 * Reply with no declared fields: only unknown fields kept through GetExtensionObject can reach the
 * wire, so it carries no data beyond its type.
 */
namespace ProtoHideAndSeek
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1892_HideAndSeekEventInfoEndRespMessage")]
	public class C1892_HideAndSeekEventInfoEndRespMessage : global::ProtoBuf.IExtensible
	{
		public C1892_HideAndSeekEventInfoEndRespMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
