/*
 * Request carrying one integer roleId as protobuf field 1.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1719_GuildInviteReqMessage")]
	public class C1719_GuildInviteReqMessage : global::ProtoBuf.IExtensible
	{
		public C1719_GuildInviteReqMessage() {}

		private int _roleId;
		/// <summary>
		/// A roleId of 0 matches the default and is not serialized, so the receiver cannot tell 0
		/// from an absent id; 300 encodes as the varint bytes 0xAC 0x02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
