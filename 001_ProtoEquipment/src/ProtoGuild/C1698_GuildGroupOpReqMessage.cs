/*
 * Request message carrying an accessToken string in field 1 and an opType int in field 2. Both are
 * skipped when they equal "" or 0, and unknown fields go to extensionObject.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1698_GuildGroupOpReqMessage")]
	public class C1698_GuildGroupOpReqMessage : global::ProtoBuf.IExtensible
	{
		public C1698_GuildGroupOpReqMessage() {}

		/// <summary>
		/// Starts as "", and an empty token is not written. A null value also writes nothing and
		/// reads back as "".
		/// </summary>
		private string _accessToken = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"accessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string accessToken
		{
			get { return _accessToken; }
			set { _accessToken = value; }
		}

		/// <summary>
		/// Plain varint. An opType of 0 is not sent, so a receiver sees 0 either way.
		/// </summary>
		private int _opType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"opType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int opType
		{
			get { return _opType; }
			set { _opType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
