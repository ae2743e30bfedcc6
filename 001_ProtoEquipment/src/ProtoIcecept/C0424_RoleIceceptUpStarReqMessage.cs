/*
 * Request message with two optional strings, id on tag 1 and roleIceceptIdList on tag 2, which
 * protobuf-net reads and writes by tag number and not by property order. An empty string equals
 * the declared default, so it is left off the wire and reads back as empty.
 */
namespace ProtoIcecept
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0424_RoleIceceptUpStarReqMessage")]
	public class C0424_RoleIceceptUpStarReqMessage : global::ProtoBuf.IExtensible
	{
		public C0424_RoleIceceptUpStarReqMessage() {}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// The id list travels as one string field rather than a repeated field, so the receiver
		/// gets whatever single text the sender put here.
		/// </summary>
		private string _roleIceceptIdList = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleIceceptIdList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleIceceptIdList
		{
			get { return _roleIceceptIdList; }
			set { _roleIceceptIdList = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
