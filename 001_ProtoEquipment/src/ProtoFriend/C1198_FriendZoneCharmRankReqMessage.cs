/*
 * Defines a protobuf-net message with no fields of its own; an instance sent as-is serialises to
 * an empty body, plus any unknown fields it kept.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1198_FriendZoneCharmRankReqMessage")]
	public class C1198_FriendZoneCharmRankReqMessage : global::ProtoBuf.IExtensible
	{
		public C1198_FriendZoneCharmRankReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
