/*
 * Role creation request: camp, career, roleName and sex as protobuf fields 1 to 4, with unknown
 * fields kept in the extension object.
 */
namespace ProtoLogin
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0103_RoleCreateReqMessage")]
	public class C0103_RoleCreateReqMessage : global::ProtoBuf.IExtensible
	{
		public C0103_RoleCreateReqMessage() {}

		/// <summary>
		/// camp, career and sex are plain ints with no range check; a 0 in any of them is not
		/// written and reads back as 0.
		/// </summary>
		private int _camp;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int camp
		{
			get { return _camp; }
			set { _camp = value; }
		}

		private int _career;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int career
		{
			get { return _career; }
			set { _career = value; }
		}

		/// <summary>
		/// roleName is sent as given, with no trimming or length limit here; an empty name is
		/// omitted from the payload entirely.
		/// </summary>
		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		private int _sex;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
