/*
 * Carries four optional strings, iconId, info, name and qqGroup, as the protobuf-net request
 * contract with the C1702 prefix. Any string that equals the empty default is left off the wire.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1702_GuildCreateReqMessage")]
	public class C1702_GuildCreateReqMessage : global::ProtoBuf.IExtensible
	{
		public C1702_GuildCreateReqMessage() {}

		/// <summary>
		/// This field is initialised with "" where the other fields use string.Empty. Both are the
		/// same empty value, so DefaultValue("") matches either way and an unset field is not sent.
		/// </summary>
		private string _iconId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private string _qqGroup = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"qqGroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string qqGroup
		{
			get { return _qqGroup; }
			set { _qqGroup = value; }
		}

		/// <summary>
		/// Keeps fields this class does not declare, so they survive a read followed by a rewrite.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
