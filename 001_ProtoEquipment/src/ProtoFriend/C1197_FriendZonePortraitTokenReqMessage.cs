/*
 * Defines an empty protobuf-net message: it has no fields, so it serialises to zero bytes unless
 * its extension store kept unknown fields from an earlier read.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1197_FriendZonePortraitTokenReqMessage")]
	public class C1197_FriendZonePortraitTokenReqMessage : global::ProtoBuf.IExtensible
	{
		public C1197_FriendZonePortraitTokenReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
