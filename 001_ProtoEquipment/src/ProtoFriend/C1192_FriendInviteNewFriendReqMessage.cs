/*
 * Sends an invite request: two strings, accessToken and inviteeId, on tags 1 and 2, and two
 * integers, marketId and wxModelId, on tags 3 and 4.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1192_FriendInviteNewFriendReqMessage")]
	public class C1192_FriendInviteNewFriendReqMessage : global::ProtoBuf.IExtensible
	{
		public C1192_FriendInviteNewFriendReqMessage() {}

		/// <summary>
		/// Both strings start empty; an empty or null value is not written, and the receiver sees
		/// "".
		/// </summary>
		private string _accessToken = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"accessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string accessToken
		{
			get { return _accessToken; }
			set { _accessToken = value; }
		}

		private string _inviteeId = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"inviteeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string inviteeId
		{
			get { return _inviteeId; }
			set { _inviteeId = value; }
		}

		/// <summary>
		/// Plain varints, so marketId 2 is 0x18 0x02 and wxModelId 1 is 0x20 0x01; a 0 in either
		/// field is omitted.
		/// </summary>
		private int _marketId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}

		private int _wxModelId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"wxModelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int wxModelId
		{
			get { return _wxModelId; }
			set { _wxModelId = value; }
		}

		/// <summary>
		/// Keeps any tag not declared here, so decoding and then re-encoding does not drop it; the
		/// store is made only when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
