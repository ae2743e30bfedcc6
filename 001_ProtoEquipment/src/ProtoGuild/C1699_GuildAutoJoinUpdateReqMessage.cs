/*
 * Request message with one bool, open, in field 1. Only true is written, so a false request
 * encodes to zero bytes.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1699_GuildAutoJoinUpdateReqMessage")]
	public class C1699_GuildAutoJoinUpdateReqMessage : global::ProtoBuf.IExtensible
	{
		public C1699_GuildAutoJoinUpdateReqMessage() {}

		/// <summary>
		/// Unlike the int open in C1699_GuildAutoJoinUpdateRespMessage, this one is a bool.
		/// </summary>
		private bool _open;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"open", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool open
		{
			get { return _open; }
			set { _open = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
