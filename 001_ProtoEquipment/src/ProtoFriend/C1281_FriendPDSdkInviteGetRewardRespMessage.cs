/*
 * Response with an integer id (tag 1), a string info (tag 2) and an integer type (tag 3), each
 * optional; protobuf-net matches them by tag, so a peer that sends them in another order still
 * fills the same properties.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1281_FriendPDSdkInviteGetRewardRespMessage")]
	public class C1281_FriendPDSdkInviteGetRewardRespMessage : global::ProtoBuf.IExtensible
	{
		public C1281_FriendPDSdkInviteGetRewardRespMessage() {}

		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// Encoded as a varint through TwosComplement; for example, type 2 takes a single byte
		/// after its one-byte key, while a negative type would take ten.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
