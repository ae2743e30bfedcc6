/*
 * Carries three optional values, a name string and two ints, as a protobuf-net contract with the
 * C1701 prefix. Each value is sent only when it differs from its default.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1701_GuildListReqMessage")]
	public class C1701_GuildListReqMessage : global::ProtoBuf.IExtensible
	{
		public C1701_GuildListReqMessage() {}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _pageIndex;
		/// <summary>
		/// TwosComplement writes a plain varint. A pageIndex of 3 takes one byte, but any negative
		/// value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pageIndex
		{
			get { return _pageIndex; }
			set { _pageIndex = value; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// Holds fields whose numbers are not declared here, so a message that is read and written
		/// again keeps them. The object is created only when the serializer asks with
		/// createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
