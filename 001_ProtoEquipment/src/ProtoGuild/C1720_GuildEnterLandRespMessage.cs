/*
 * Response pairing an info string with an integer result, both optional protobuf fields.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1720_GuildEnterLandRespMessage")]
	public class C1720_GuildEnterLandRespMessage : global::ProtoBuf.IExtensible
	{
		public C1720_GuildEnterLandRespMessage() {}

		private string _info = string.Empty;
		/// <summary>
		/// info is omitted when empty and comes back as string.Empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private int _result;
		/// <summary>
		/// result is a plain varint; 0 is not sent, so a response with no result field reads as 0,
		/// and this class defines no meaning for particular codes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
