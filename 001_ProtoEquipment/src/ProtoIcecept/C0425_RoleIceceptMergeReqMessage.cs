/*
 * Request message holding type, id and gridId on tags 1 to 3, serialized by protobuf-net. Each
 * field starts at the same value its DefaultValue attribute declares, so an untouched message
 * serializes to zero bytes and deserializes back to 0, "" and 0.
 */
namespace ProtoIcecept
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0425_RoleIceceptMergeReqMessage")]
	public class C0425_RoleIceceptMergeReqMessage : global::ProtoBuf.IExtensible
	{
		public C0425_RoleIceceptMergeReqMessage() {}

		private int _type;
		/// <summary>
		/// TwosComplement writes a plain varint: 5 takes one byte, but -1 takes ten, because
		/// negative ints are sign-extended to 64 bits before encoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// A gridId of 0 matches the default and is not written, so on the wire it cannot be told
		/// apart from a gridId that was never set.
		/// </summary>
		private int _gridId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gridId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gridId
		{
			get { return _gridId; }
			set { _gridId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
