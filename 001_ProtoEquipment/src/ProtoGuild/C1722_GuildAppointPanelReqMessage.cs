/*
 * Request carrying a single target role id, held as a string.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1722_GuildAppointPanelReqMessage")]
	public class C1722_GuildAppointPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1722_GuildAppointPanelReqMessage() {}

		private string _tarRoleId = string.Empty;
		/// <summary>
		/// Unlike the integer roleId fields elsewhere in these contracts, tarRoleId is a string,
		/// sent length-prefixed under key 0x0A and omitted when empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tarRoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tarRoleId
		{
			get { return _tarRoleId; }
			set { _tarRoleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
