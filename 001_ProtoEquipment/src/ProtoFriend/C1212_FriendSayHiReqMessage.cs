/*
 * Carries a single integer, roleId, as field 1 of a protobuf message serialized through
 * protobuf-net; unknown fields read from the wire are kept in a lazily created extension object so
 * they survive a re-serialize.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1212_FriendSayHiReqMessage")]
	public class C1212_FriendSayHiReqMessage : global::ProtoBuf.IExtensible
	{
		public C1212_FriendSayHiReqMessage() {}

		private int _roleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
