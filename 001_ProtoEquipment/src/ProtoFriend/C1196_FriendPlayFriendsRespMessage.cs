/*
 * Defines a protobuf-net message that pairs an integer at tag 1 with a repeated list of
 * PlayFriendItem entries at tag 2. Each list element is written as its own embedded message.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1196_FriendPlayFriendsRespMessage")]
	public class C1196_FriendPlayFriendsRespMessage : global::ProtoBuf.IExtensible
	{
		public C1196_FriendPlayFriendsRespMessage() {}

		private int _dayToRecall;
		/// <summary>
		/// TwosComplement writes a plain varint, so small positive values cost one or two bytes and
		/// a negative value takes ten; zero matches the default and is skipped on write.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dayToRecall", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dayToRecall
		{
			get { return _dayToRecall; }
			set { _dayToRecall = value; }
		}

		/// <summary>
		/// Readonly and created with the instance, so it is never null. A missing tag 2 leaves it
		/// empty, and deserialisation appends to this same list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGateWay.PlayFriendItem> _playFriends = new global::System.Collections.Generic.List<global::ProtoGateWay.PlayFriendItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"playFriends", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGateWay.PlayFriendItem> playFriends
		{
			get { return _playFriends; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
