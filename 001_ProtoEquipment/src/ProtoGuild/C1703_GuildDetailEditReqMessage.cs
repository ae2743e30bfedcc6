/*
 * Carries one content string and one int type as the protobuf-net request contract with the C1703
 * prefix. Nothing here limits the length of content.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1703_GuildDetailEditReqMessage")]
	public class C1703_GuildDetailEditReqMessage : global::ProtoBuf.IExtensible
	{
		public C1703_GuildDetailEditReqMessage() {}

		private string _content = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		/// <summary>
		/// A type of 0 equals the DefaultValue, so it is not written and reads back as 0. Any other
		/// value, including a negative one, is sent as a varint.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
