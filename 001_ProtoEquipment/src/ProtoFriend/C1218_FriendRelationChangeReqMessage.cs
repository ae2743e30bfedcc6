/*
 * Request pairing a bool add flag (tag 1) with a string roleId (tag 2), each optional and
 * serialized by protobuf-net.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1218_FriendRelationChangeReqMessage")]
	public class C1218_FriendRelationChangeReqMessage : global::ProtoBuf.IExtensible
	{
		public C1218_FriendRelationChangeReqMessage() {}

		/// <summary>
		/// A bool goes on the wire as a varint 0 or 1; since its DefaultValue is false, false is
		/// not written at all, so the receiver sees false whenever tag 1 is absent.
		/// </summary>
		private bool _add;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"add", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool add
		{
			get { return _add; }
			set { _add = value; }
		}

		private string _roleId = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
