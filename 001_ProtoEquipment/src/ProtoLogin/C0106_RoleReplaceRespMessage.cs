/*
 * Carries a string, a repeated list of UserRoleItem entries and an int as protobuf fields 1 to 3.
 * A value equal to its default is left off the wire, so an empty info or a zero type reads back
 * the same as an absent one.
 */
namespace ProtoLogin
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0106_RoleReplaceRespMessage")]
	public class C0106_RoleReplaceRespMessage : global::ProtoBuf.IExtensible
	{
		public C0106_RoleReplaceRespMessage() {}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// The list is getter-only: deserializing appends into this instance, and each element is
		/// written as its own length-delimited entry tagged 2.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoLogin.UserRoleItem> _roleList = new global::System.Collections.Generic.List<global::ProtoLogin.UserRoleItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"roleList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoLogin.UserRoleItem> roleList
		{
			get { return _roleList; }
		}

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
