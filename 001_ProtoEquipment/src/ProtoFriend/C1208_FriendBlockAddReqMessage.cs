/*
 * Defines a protobuf-net message that pairs an integer at tag 1 with a boolean at tag 2.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1208_FriendBlockAddReqMessage")]
	public class C1208_FriendBlockAddReqMessage : global::ProtoBuf.IExtensible
	{
		public C1208_FriendBlockAddReqMessage() {}

		private int _roleId;
		/// <summary>
		/// Zero is the default and is not written, so a roleId of 0 reaches the receiver only as an
		/// absent field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private bool _confirm;
		/// <summary>
		/// Only true is written; leaving confirm false sends no tag 2 bytes, and the receiver reads
		/// false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"confirm", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool confirm
		{
			get { return _confirm; }
			set { _confirm = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Keeps unrecognised tags for a later rewrite.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
