/*
 * Carries three ints, parm, tarRoleId and type, as the protobuf-net request contract with the
 * C1705 prefix. This class attaches no meaning or range to any of them.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1705_GuildSpecialOperationReqMessage")]
	public class C1705_GuildSpecialOperationReqMessage : global::ProtoBuf.IExtensible
	{
		public C1705_GuildSpecialOperationReqMessage() {}

		/// <summary>
		/// A parm of 0 cannot be told apart on the wire from a parm that was never set.
		/// </summary>
		private int _parm;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"parm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int parm
		{
			get { return _parm; }
			set { _parm = value; }
		}

		/// <summary>
		/// tarRoleId is an int, unlike the string guildId fields of other messages in this
		/// namespace. A negative id would cost ten bytes under TwosComplement.
		/// </summary>
		private int _tarRoleId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tarRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tarRoleId
		{
			get { return _tarRoleId; }
			set { _tarRoleId = value; }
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
