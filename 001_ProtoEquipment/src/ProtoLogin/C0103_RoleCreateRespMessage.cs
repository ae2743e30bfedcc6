/*
 * Role creation response with career, roleName and sex like the request, plus roleId, createTime,
 * info and type, as protobuf fields 1 to 7. Field numbers differ from the request (career is 2
 * there and 1 here), so one cannot be decoded as the other.
 */
namespace ProtoLogin
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0103_RoleCreateRespMessage")]
	public class C0103_RoleCreateRespMessage : global::ProtoBuf.IExtensible
	{
		public C0103_RoleCreateRespMessage() {}

		/// <summary>
		/// Defaults to 0, which is left off the wire.
		/// </summary>
		private int _career;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int career
		{
			get { return _career; }
			set { _career = value; }
		}

		/// <summary>
		/// createTime is a string, not a number; its format is set by the sender and nothing here
		/// parses it.
		/// </summary>
		private string _createTime = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"createTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string createTime
		{
			get { return _createTime; }
			set { _createTime = value; }
		}

		/// <summary>
		/// info starts empty and is only written when non-empty.
		/// </summary>
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// roleId is an int, so ids above 2147483647 cannot be carried; 0 reads the same as absent.
		/// </summary>
		private int _roleId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		private int _sex;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}

		/// <summary>
		/// type defaults to 0 and no values are listed in this class, so its meaning lies with the
		/// code that reads it.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
