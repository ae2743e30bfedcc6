/*
 * Defines a protobuf-net message holding a repeated integer list at tag 1.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1209_FriendBlockRemoveRespMessage")]
	public class C1209_FriendBlockRemoveRespMessage : global::ProtoBuf.IExtensible
	{
		public C1209_FriendBlockRemoveRespMessage() {}

		/// <summary>
		/// Not packed, so each entry gets its own key byte and varint. Duplicates are kept as sent,
		/// and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _roleIds = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"roleIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> roleIds
		{
			get { return _roleIds; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Keeps fields with unknown tags so they survive a round trip.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
