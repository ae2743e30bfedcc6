/*
 * Request with three optional fields: a string of target role ids, an integer type and an agree
 * flag.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1716_GuildReplyJoinReqMessage")]
	public class C1716_GuildReplyJoinReqMessage : global::ProtoBuf.IExtensible
	{
		public C1716_GuildReplyJoinReqMessage() {}

		/// <summary>
		/// tarRoleIds is one string field, not a repeated one, and this class does no splitting of
		/// it into separate ids.
		/// </summary>
		private string _tarRoleIds = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tarRoleIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tarRoleIds
		{
			get { return _tarRoleIds; }
			set { _tarRoleIds = value; }
		}

		/// <summary>
		/// type is a plain varint under key 0x10; 0 is the default and is not written.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// agree goes under key 0x18; false is omitted, so an unset flag and an explicit false
		/// decode alike.
		/// </summary>
		private bool _agree;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"agree", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool agree
		{
			get { return _agree; }
			set { _agree = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
