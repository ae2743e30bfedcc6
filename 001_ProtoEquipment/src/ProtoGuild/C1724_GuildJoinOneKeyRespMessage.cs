/*
 * Response with failure text, an integer oneKeyCD and a success flag as optional protobuf fields 1
 * to 3.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1724_GuildJoinOneKeyRespMessage")]
	public class C1724_GuildJoinOneKeyRespMessage : global::ProtoBuf.IExtensible
	{
		public C1724_GuildJoinOneKeyRespMessage() {}

		private string _failureInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"failureInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failureInfo
		{
			get { return _failureInfo; }
			set { _failureInfo = value; }
		}

		private int _oneKeyCD;
		/// <summary>
		/// oneKeyCD is a plain int whose unit this class does not fix; 0 is the default and is
		/// omitted, so an absent field and 0 both read as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"oneKeyCD", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int oneKeyCD
		{
			get { return _oneKeyCD; }
			set { _oneKeyCD = value; }
		}

		private bool _success;
		/// <summary>
		/// success sits under key 0x18; false is not written, so an empty body decodes as success
		/// false, oneKeyCD 0 and empty failureInfo.
		/// </summary>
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
