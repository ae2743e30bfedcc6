/*
 * Defines a protobuf-net message with no fields; sent as-is it writes an empty body, plus only the
 * unknown fields its extension store kept.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1206_FriendZoneGiftRecordReqMessage")]
	public class C1206_FriendZoneGiftRecordReqMessage : global::ProtoBuf.IExtensible
	{
		public C1206_FriendZoneGiftRecordReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
