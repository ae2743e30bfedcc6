/*
 * Request payload with an integer roleId (tag 1), an integer giftType (tag 2) and a string
 * __confirm (tag 3), each optional and serialized by protobuf-net. The tag numbers, not the
 * property names, identify fields on the wire, so renaming a property leaves the bytes unchanged
 * but renumbering breaks compatibility with the peer.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1214_FriendSendGiftReqMessage")]
	public class C1214_FriendSendGiftReqMessage : global::ProtoBuf.IExtensible
	{
		public C1214_FriendSendGiftReqMessage() {}

		private int _roleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private int _giftType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"giftType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int giftType
		{
			get { return _giftType; }
			set { _giftType = value; }
		}

		/// <summary>
		/// The wire name keeps both leading underscores; the backing field adds a third to stay
		/// distinct from the property.
		/// </summary>
		private string ___confirm = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"__confirm", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string __confirm
		{
			get { return ___confirm; }
			set { ___confirm = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
