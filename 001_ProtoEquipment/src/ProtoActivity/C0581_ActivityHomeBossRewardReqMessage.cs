/*
 * Declares no fields, so protobuf-net writes an instance as zero bytes unless its extension object
 * holds unknown fields.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0581_ActivityHomeBossRewardReqMessage")]
	public class C0581_ActivityHomeBossRewardReqMessage : global::ProtoBuf.IExtensible
	{
		public C0581_ActivityHomeBossRewardReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
