/*
 * Request with no fields. Its serialized body is empty; only unknown fields kept through the
 * extension object would add bytes.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0683_ArenaSeasonRewardReqMessage")]
	public class C0683_ArenaSeasonRewardReqMessage : global::ProtoBuf.IExtensible
	{
		public C0683_ArenaSeasonRewardReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
