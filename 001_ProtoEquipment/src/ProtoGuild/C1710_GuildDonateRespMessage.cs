/*
 * Carries the result of the C1710 request as a protobuf-net contract: an int funds, an info string
 * and a success flag. Each is omitted when left at its default.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1710_GuildDonateRespMessage")]
	public class C1710_GuildDonateRespMessage : global::ProtoBuf.IExtensible
	{
		public C1710_GuildDonateRespMessage() {}

		/// <summary>
		/// funds is a signed int with no range check here. A value of 0 is not sent and reads back
		/// as 0.
		/// </summary>
		private int _funds;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"funds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int funds
		{
			get { return _funds; }
			set { _funds = value; }
		}

		/// <summary>
		/// This response declares info as field 2, where the other responses here declare
		/// failureInfo.
		/// </summary>
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private bool _success;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
