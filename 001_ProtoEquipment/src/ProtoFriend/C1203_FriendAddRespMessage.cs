/*
 * Defines a protobuf-net message that pairs an optional string at tag 1 with a repeated integer
 * list at tag 2.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1203_FriendAddRespMessage")]
	public class C1203_FriendAddRespMessage : global::ProtoBuf.IExtensible
	{
		public C1203_FriendAddRespMessage() {}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// Readonly, so it is never null, and deserialisation appends to it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _roleIds = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Not marked IsPacked, so each id is written with its own tag 2 key followed by a varint;
		/// for example, the three ids 5, 6 and 7 take six bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"roleIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> roleIds
		{
			get { return _roleIds; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
