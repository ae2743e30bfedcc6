/*
 * Request type that declares no fields, so an instance serializes to zero bytes and any tags it
 * receives are kept only in the extension object.
 */
namespace ProtoBattlefield
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0797_BattlefieldScoreReqMessage")]
	public class C0797_BattlefieldScoreReqMessage : global::ProtoBuf.IExtensible
	{
		public C0797_BattlefieldScoreReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
